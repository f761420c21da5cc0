/*
 * Serves the job adverts over MVC: each action calls the repository and hands the result to a view
 * or redirects back to the list. Create and Edit share one view named Form, filled from NewAdd or
 * EditReturn. When model state is invalid, the posted object goes straight back to the form and
 * nothing is saved. Adverts the repository cannot find answer 404.
 */
using System;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Controllers
{
    public class HomeController : Controller
    {
        IJobEmergencyRepository repository;

        public HomeController()
        {
            repository = new JobEmergencyRepository();
        }

        public ActionResult Index()
        {
            return View(repository.ListMyLastPosts());
        }

        public ActionResult Details(int id = 0)
        {
            Advert advert = repository.Details(id);
            if (advert == null)
            {
                return HttpNotFound();
            }
            return View(advert);
        }

        public ActionResult Create()
        {
            return View("Form", new NewAdd { WorkingDate = DateTime.Today });
        }

        [HttpPost]
        public ActionResult Create(NewAdd add)
        {
            if (!ModelState.IsValid)
            {
                return View("Form", add);
            }
            repository.Create(add);
            return RedirectToAction("Index");
        }

        public ActionResult Edit(int id = 0)
        {
            Advert advert = repository.Details(id);
            if (advert == null)
            {
                return HttpNotFound();
            }
            // Location is stored as text, so it is parsed back into counties for the form;
            // Enum.Parse throws if the stored text matches no member name.
            return View("Form", new EditReturn { AdvertID = advert.AdvertID, Message = advert.Message, Category = advert.Category,
                WorkingDate = advert.WorkingDate, Location = (counties)Enum.Parse(typeof(counties), advert.Location) });
        }

        [HttpPost]
        public ActionResult Edit(EditReturn e)
        {
            if (!ModelState.IsValid)
            {
                return View("Form", e);
            }
            // The edited advert is rendered straight into the Details view rather than
            // redirecting.
            return View("Details", repository.Edit(e));
        }

        [HttpPost]
        public ActionResult Delete(int id = 0)
        {
            repository.Delete(id);
            return RedirectToAction("Index");
        }
    }
}
