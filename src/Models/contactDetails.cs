/*
 * Row types for a contact's phone numbers, addresses, dates, emails, links, relative names and
 * social profiles, one table each. Every row carries the contact id, the login id and a third
 * per-kind id beside its text value. No navigations or relationships are declared for these types,
 * so EF Core keeps the ids as plain columns, and nothing in the model checks that they point at
 * existing rows.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class mobileNo
    {
        public int Id { get; set; }
        /// <summary>
        /// cid and uid are both nullable, so a row can be saved with neither set.
        /// </summary>
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> mid { get; set; }
        public string number { get; set; }
    }
    public class address
    {
        public int Id { get; set; }
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> aid { get; set; }
        public string address1 { get; set; }
    }
    public class date
    {
        public int Id { get; set; }
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> did { get; set; }
        /// <summary>
        /// Dates are held as text, so ordering or comparing them follows string rules unless
        /// callers parse them.
        /// </summary>
        public string date1 { get; set; }
    }
    public class email
    {
        public int Id { get; set; }
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> eid { get; set; }
        public string emailId { get; set; }
    }
    public class url
    {
        public int Id { get; set; }
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> urlId { get; set; }
        public string url1 { get; set; }
    }
    public class relativeName
    {
        public int Id { get; set; }
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> rid { get; set; }
        public string name { get; set; }
    }
    public class socialProfile
    {
        public int Id { get; set; }
        public Nullable<int> cid { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> spid { get; set; }
        public string socialProfileUrl { get; set; }
    }
}
