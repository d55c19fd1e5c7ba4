/*
 * Holds a named tag row with an optional user id, its contact tags and login, plus a wrapper that
 * carries a list of these rows.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class userCTag
    {
        public userCTag()
        {
            // Starts empty so that new instances can add contact tags without a null check.
            this.contactCTags = new HashSet<contactCTag>();
        }

        public int Id { get; set; }
        public Nullable<int> uid { get; set; }
        public string cTagName { get; set; }

        public virtual ICollection<contactCTag> contactCTags { get; set; }
        public virtual login login { get; set; }
    }
    public class userctagsync
    {
        public List<userCTag> userctag;
        public userctagsync(List<userCTag> ucl)
        {
            userctag = ucl;
        }
    }
}
