/*
 * Holds a named tag row with an optional user id, its tag details and login, plus a wrapper that
 * carries a list of these rows.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class userFTag
    {
        public userFTag()
        {
            // Starts empty so that new instances can add tag details without a null check.
            this.fTagDetails = new HashSet<fTagDetail1>();
        }

        public int Id { get; set; }
        public Nullable<int> uid { get; set; }
        public string fTagName { get; set; }

        public virtual ICollection<fTagDetail1> fTagDetails { get; set; }
        public virtual login login { get; set; }
    }
    public class userftagsync
    {
        public List<userFTag> userftag;
        public userftagsync(List<userFTag> ucl)
        {
            userftag = ucl;
        }
    }
    
}
