/*
 * Declares the county list and the advert repository contract that both repositories implement.
 */
using System.Collections.Generic;

namespace DeleteUpdateItemsDb.Models
{
    public enum counties
    {
        /// <summary>
        /// All is 0 and the counties follow alphabetically from 1 to 32; Edit and Create store a
        /// county by its name, so renaming a member changes the stored text.
        /// </summary>
        All=0,
        Antrim=1,
        Armagh=2,
        Carlow=3,
        Cavan=4,
        Clare=5,
        Cork=6,
        Derry=7,
        Donegal=8,
        Down=9,
        Dublin=10,
        Fermanagh=11,
        Galway=12,
        Kerry=13,
        Kildare=14,
        Kilkenny=15,
        Laois=16,
        Leitrim=17,
        Limerick=18,
        Longford=19,
        Louth=20,
        Mayo=21,
        Meath=22,
        Monaghan=23,
        Offaly=24,
        Roscommon=25,
        Sligo=26,
        Tipperary=27,
        Tyrone=28,
        Waterford=29,
        Westmeath=30,
        Wexford=31,
        Wicklow=32
    }

    public interface IJobEmergencyRepository
    {
        IEnumerable<Advert> ListMyLastPosts();

        int GetEmpId(string companyName);

        /// <summary>
        /// Default argument values here apply only to calls made through the interface type.
        /// </summary>
        Advert Details(int id = 0);

        Advert Edit(EditReturn e);

        void Delete(int id = 0);

        void Create(NewAdd add);
    }
}
