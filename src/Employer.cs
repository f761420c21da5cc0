/*
 * Holds one employer's name, address, county, email and phone, keyed by Id_Emp, which each Advert
 * also carries.
 */
namespace DeleteUpdateItemsDb.Models
{
    public class Employer
    {
        public int Id_Emp { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyCounty { get; set; }
        public string CompanyEmail { get; set; }
        public string CompanyPhone { get; set; }
    }
}
