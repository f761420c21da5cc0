using System.Collections.Generic;
using System.Web;

namespace DeleteUpdateItemsDb.Models
{
    /// <summary>
    /// Every member returns null or 0, or does nothing. Callers must handle a null sequence from
    /// ListMyLastPosts.
    /// </summary>
    public class JobEmergencyRepository : IJobEmergencyRepository
    {     
        public IEnumerable<Advert> ListMyLastPosts()
        { 
            return null;
        }       
               
        //get the Employer ID given the Employer name
        public int GetEmpId(string companyName)
        {
            // 0 comes back for any name, including unknown ones.
            return 0;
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
