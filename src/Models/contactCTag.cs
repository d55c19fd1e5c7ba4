/*
 * Links a contact to one of a login's contact tags through uctid and cid, with a wrapper that
 * passes a list of such links as one object.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class contactCTag
    {
        public int Id { get; set; }
        public Nullable<int> uctid { get; set; }
        public Nullable<int> cid { get; set; }
    }
    public class contactctagsync
    {
        public List<contactCTag> contactctag;
        public contactctagsync(List<contactCTag> ccl)
        {
            contactctag = ccl;
        }
    }
}
