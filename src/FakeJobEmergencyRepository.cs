/*
 * Serves a fixed in-memory set of two employers and four adverts through the repository interface,
 * keeping them in static lists shared by every instance. ListMyLastPosts gets an employer id from
 * GetEmpId by company name and filters the advert list by it. The other operations return null or
 * do nothing, so the lists never change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DeleteUpdateItemsDb.Models
{
    public class FakeJobEmergencyRepository : IJobEmergencyRepository
    {
            //populates with faking data
            static List<Employer> employersFakeTable = new List<Employer>
    {                   
        new Employer { Id_Emp=1, CompanyAddress="12, Example Street,Dublin 9", CompanyCounty="Dublin",  CompanyName = "Peperoni", CompanyEmail="contact@peperoni.example", CompanyPhone = "0800000001",},    
        new Employer { Id_Emp=2, CompanyAddress="34, Sample Road,Dublin 6", CompanyCounty="Dublin",  CompanyName = "Brightway", CompanyEmail="contact@brightway.example", CompanyPhone = "0800000002"},  
        
    };
        
            /// <summary>
            /// Declared after employersFakeTable because static initializers run in textual order,
            /// and each advert's Employer is that list's first element, the same object, so
            /// ElementAt(0) needs the employer list already built.
            /// </summary>
            static List<Advert> advertFakeTable = new List<Advert>
    {              
        new Advert { Id_Emp=1, AdvertID=1, Location="Dublin", Category = "IT", 
               Message = "Internships offered", PublicationDate = new DateTime(2014,4,29,12,55,45),
               WorkingDate = new DateTime(2014, 8, 1), Employer = employersFakeTable.ElementAt(0)},

        new Advert { Id_Emp=1, AdvertID=2, Location="Dublin", Category = "IT", 
               Message = "Graduate position", PublicationDate = new DateTime(2014,4,26,12,55,45),
               WorkingDate = new DateTime(2014, 7, 1), Employer = employersFakeTable.ElementAt(0)},

        new Advert { Id_Emp=1, AdvertID=3, Location="Dublin", Category = "IT", 
               Message = "Internships offered", PublicationDate = new DateTime(2014,4,22,12,55,45),
               WorkingDate = new DateTime(2014, 6, 1), Employer = employersFakeTable.ElementAt(0),},

        new Advert { Id_Emp=1, AdvertID=4, Location="Dublin", Category = "IT", 
               Message = "Graduate position", PublicationDate = new DateTime(2014,4,20,12,55,45),
               WorkingDate = new DateTime(2014, 5, 1), Employer = employersFakeTable.ElementAt(0),},   
        
    };
        
        //returns a list of advert entries
        public IEnumerable<Advert> ListMyLastPosts()
        {
            // With "Peperoni" this gives 1, which selects all four adverts; newest first they come
            // out as AdvertID 1, 2, 3, 4, published on the 29th, 26th, 22nd and 20th.
            int empId=GetEmpId("Peperoni");
            return advertFakeTable.Where(Entry =>
                Entry.Id_Emp == empId).OrderByDescending(Entry => Entry.PublicationDate).ToList();
        }
               
        //get the Employer ID given the Employer name
        public int GetEmpId(string companyName)
        {
            // Takes the first employer with that exact, case-sensitive name; an unknown name gives
            // null, and reading Id_Emp then throws NullReferenceException.
            Employer empl = employersFakeTable.FirstOrDefault(emp => emp.CompanyName == companyName);
            return empl.Id_Emp;
        }       
     
        public Advert Details(int id = 0)
        {
            return null;
        }       

        public Advert Edit(EditReturn e)
        {
            return null;
        }

        public void Delete(int id = 0)
        {
        }

        public void Create(NewAdd add)
        {
        }
    }
}
