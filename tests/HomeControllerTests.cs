/*
 * Drives HomeController end to end against its real repository, checking list order, create,
 * details, edit, delete and the invalid-form path. Each test posts its own adverts and deletes
 * them at the end, so the shared data is left as loaded. If an assertion fails first, the delete
 * is skipped and the advert stays. Post finds the new id by taking the head of the list, so it
 * depends on Index returning newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Controllers;
using DeleteUpdateItemsDb.Models;
using Xunit;

namespace DeleteUpdateItemsDb.Tests
{
    // Runs on the database that run.sh loads.
    public class HomeControllerTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own controller and its own
        /// ModelState.
        /// </summary>
        HomeController home = new HomeController();

        static T Model<T>(ActionResult result)
        {
            // The casts throw if the action redirected or returned 404 instead of a view, which
            // fails the test.
            return (T)((ViewResult)result).Model;
        }

        List<Advert> List()
        {
            return Model<IEnumerable<Advert>>(home.Index()).ToList();
        }

        // Posts an advert and gives back its id, the first in the list.
        int Post(string message)
        {
            home.Create(new NewAdd { Message = message, WorkingDate = DateTime.Today, Category = "IT", Location = counties.Cork });
            return List().First().AdvertID;
        }

        [Fact]
        public void IndexListsPeperonisAdvertsNewestFirst()
        {
            int older = Post("Older advert"), newer = Post("Newer advert");
            List<Advert> list = List();
            Assert.Equal(new[] { newer, older }, list.Take(2).Select(a => a.AdvertID));
            // Every listed advert, not just the two new ones, must carry the same employer name.
            Assert.All(list, a => Assert.Equal("Peperoni", a.Employer.CompanyName));
            home.Delete(older);
            home.Delete(newer);
        }

        [Fact]
        public void CreateSavesTheAdvertAndShowsTheList()
        {
            // Calling the action directly skips model binding, so ModelState stays valid and no
            // Category is needed for the save.
            RedirectToRouteResult result = (RedirectToRouteResult)home.Create(
                new NewAdd { Message = "Barista wanted", WorkingDate = DateTime.Today, Location = counties.Kerry });
            Assert.Equal("Index", result.RouteValues["action"]);
            Advert advert = List().First();
            Assert.Equal("Barista wanted", advert.Message);
            Assert.Equal("Kerry", advert.Location);
            home.Delete(advert.AdvertID);
        }

        [Fact]
        public void DetailsShowsTheAdvertWithItsEmployer()
        {
            int id = Post("Chef wanted");
            Advert advert = Model<Advert>(home.Details(id));
            Assert.Equal("Chef wanted", advert.Message);
            Assert.Equal("contact@peperoni.example", advert.Employer.CompanyEmail);
            home.Delete(id);
        }

        [Fact]
        public void EditChangesTheAdvertAndShowsIt()
        {
            int id = Post("Driver wanted");
            EditReturn form = Model<EditReturn>(home.Edit(id));
            form.Message = "Drivers wanted";
            form.Location = counties.Sligo;
            Assert.Equal("Drivers wanted", Model<Advert>(home.Edit(form)).Message);
            Assert.Equal("Sligo", Model<Advert>(home.Details(id)).Location);
            home.Delete(id);
        }

        [Fact]
        public void DeleteRemovesTheAdvertAndItsPagesAnswer404()
        {
            int id = Post("Cleaner wanted");
            Assert.Equal("Index", ((RedirectToRouteResult)home.Delete(id)).RouteValues["action"]);
            Assert.IsType<HttpNotFoundResult>(home.Details(id));
            Assert.IsType<HttpNotFoundResult>(home.Edit(id));
        }

        [Fact]
        public void InvalidFormComesBackAndSavesNothing()
        {
            int id = Post("Porter wanted");
            // One model error makes ModelState invalid for both actions below, so each hands back
            // the very object it was given.
            home.ModelState.AddModelError("Message", "The Message must be at least 6 characters long.");
            NewAdd add = new NewAdd { Message = "Porter", WorkingDate = DateTime.Today };
            Assert.Same(add, Model<NewAdd>(home.Create(add)));
            EditReturn edit = new EditReturn { AdvertID = id, Message = "Porters", WorkingDate = DateTime.Today };
            Assert.Same(edit, Model<EditReturn>(home.Edit(edit)));
            // The list head is still this test's advert and its message is unchanged, which shows
            // neither post saved anything.
            Assert.Equal(id, List().First().AdvertID);
            Assert.Equal("Porter wanted", Model<Advert>(home.Details(id)).Message);
            home.Delete(id);
        }
    }
}
