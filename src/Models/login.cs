/*
 * A login entity whose contacts collection is filled by EF Core lazy loading when a loader has
 * been injected, and otherwise is just the in-memory set. Reading contacts calls the loader first,
 * so the first read after the login is loaded from the database triggers the query.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class login
    {
        private Action<object, string> lazyLoader;
        private ICollection<contact1> _contacts;

        public login()
        {
            // Starts contacts as an empty set, so reading or adding to it on a new login works
            // before any save.
            this._contacts = new HashSet<contact1>();
        }

        // EF Core hands in its lazy loader here, so that contacts loads when it is read
        private login(Action<object, string> lazyLoader) : this()
        {
            this.lazyLoader = lazyLoader;
        }

        public int Id { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public string email { get; set; }
        public string dob { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public Nullable<int> isActive { get; set; }

        public virtual ICollection<contact1> contacts
        {
            get
            {
                // The loader is null for logins built with new, so those never lazy load and
                // contacts holds only what was added.
                if (lazyLoader != null)
                    lazyLoader(this, "contacts");
                return _contacts;
            }
            set { _contacts = value; }
        }
    }
}
