/*
 * Reads and writes adverts and employers in PostgreSQL, and every query goes through Read, which
 * opens a new connection per call. Adverts turns a join of both tables into Advert objects. Writes
 * run Read for its side effect and dispose the reader at once, which closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using Npgsql;

namespace DeleteUpdateItemsDb.Models
{
    //the adverts and employers in the PostgreSQL database of the JobEmergency connection string
    public class JobEmergencyRepository : IJobEmergencyRepository
    {     
        /// <summary>
        /// With USING, the join column Id_Emp comes first in SELECT *, so the positions read in
        /// Adverts depend on this join and on each table's column order; callers append their
        /// clause after the trailing space.
        /// </summary>
        const string AdvertSql = "SELECT * FROM adverts JOIN employers USING (Id_Emp) ";

        //runs sql with the values as parameters @p0, @p1, ...; disposing the reader closes the connection
        static NpgsqlDataReader Read(string sql, params object[] values)
        {
            NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["JobEmergency"].ConnectionString);
            connection.Open();
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // A null argument is sent as DBNull.Value so the parameter becomes SQL NULL.
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        static List<Advert> Adverts(string where, params object[] values)
        {
            List<Advert> adverts = new List<Advert>();
            using (NpgsqlDataReader r = Read(AdvertSql + where, values))
            {
                while (r.Read())
                {
                    // Position 0 is the shared Id_Emp, 1 to 6 the advert columns and 7 to 11 the
                    // employer ones; the as string reads give null for NULL values, where
                    // GetString would throw.
                    adverts.Add(new Advert { Id_Emp = r.GetInt32(0), AdvertID = r.GetInt32(1), Location = r.GetString(2),
                        Category = r[3] as string, Message = r.GetString(4), PublicationDate = r.GetDateTime(5), WorkingDate = r.GetDateTime(6),
                        Employer = new Employer { Id_Emp = r.GetInt32(0), CompanyName = r.GetString(7), CompanyAddress = r[8] as string,
                            CompanyCounty = r[9] as string, CompanyEmail = r[10] as string, CompanyPhone = r[11] as string } });
                }
            }
            return adverts;
        }

        //returns the adverts of "Peperoni", newest first
        public IEnumerable<Advert> ListMyLastPosts()
        { 
            return Adverts("WHERE Id_Emp = @p0 ORDER BY PublicationDate DESC", GetEmpId("Peperoni"));
        }       
               
        //get the Employer ID given the Employer name
        public int GetEmpId(string companyName)
        {
            using (NpgsqlDataReader r = Read("SELECT Id_Emp FROM employers WHERE CompanyName = @p0", companyName))
            {
                // Only the first row is used; when no employer has that name, GetInt32 throws
                // instead of returning a value.
                r.Read();
                return r.GetInt32(0);
            }
        }       
     
        public Advert Details(int id = 0)
        {
            return Adverts("WHERE AdvertID = @p0", id).FirstOrDefault();
        }
     
        public Advert Edit(EditReturn e)
        {
            // ExecuteReader has already run the UPDATE when Read returns, so disposing the empty
            // reader only closes the connection; the county is stored by enum name, so
            // counties.Dublin becomes "Dublin".
            Read("UPDATE adverts SET Message = @p0, Category = @p1, Location = @p2, WorkingDate = @p3 WHERE AdvertID = @p4",
                e.Message, e.Category, e.Location.ToString(), e.WorkingDate, e.AdvertID).Dispose();
            // Rereads the row so the caller gets the stored values, or null if no advert had that
            // id.
            return Details(e.AdvertID);
        }

        public void Delete(int id = 0)
        {
            Read("DELETE FROM adverts WHERE AdvertID = @p0", id).Dispose();
        }

        public void Create(NewAdd add)
        {
            Read("INSERT INTO adverts (Id_Emp, Location, Category, Message, PublicationDate, WorkingDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                GetEmpId("Peperoni"), add.Location.ToString(), add.Category, add.Message, DateTime.Now, add.WorkingDate).Dispose();
        }
    }
}
