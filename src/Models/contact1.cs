/*
 * A contact row for a login, with every name, date and job field stored as text, plus a wrapper
 * that carries a list of contacts as one object.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class contact1
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable foreign key to login, so EF Core treats the owning login as optional.
        /// </summary>
        public Nullable<int> uid { get; set; }
        public string firstName { get; set; }
        public string middleName { get; set; }
        public string lastName { get; set; }
        public string dob { get; set; }
        public string note { get; set; }
        public string phoneticFirstName { get; set; }
        public string phoneticMiddleName { get; set; }
        public string phoneticLastName { get; set; }
        public string prefix { get; set; }
        public string suffix { get; set; }
        public string nickName { get; set; }
        public string jobTitle { get; set; }
        public string company { get; set; }
        public string department { get; set; }
    }
    public class getdbb
    {
        public List<contact1> contacts;
        public getdbb(List<contact1> cl)
        {
            // Stores the caller's list reference, so later changes to that list show through.
            contacts = cl;
        }
    }
}
