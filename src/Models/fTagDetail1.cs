/*
 * A file entry under a file tag that keeps an original name, a virtual name and a url, with a
 * wrapper that carries a list of entries.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class fTagDetail1
    {
        public int Id { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> cid { get; set; }
        /// <summary>
        /// The foreign key that OnModelCreating maps to the owning userFTag's fTagDetails.
        /// </summary>
        public Nullable<int> fid { get; set; }
        public string orignalName { get; set; }
        public string virtualName { get; set; }
        public string url { get; set; }
    }
    public class ftagdetailssync
    {
        public List<fTagDetail1> ftagdetails;
        public ftagdetailssync(List<fTagDetail1> fl)
        {
            ftagdetails = fl;
        }
    }
}
