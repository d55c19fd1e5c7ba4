/*
 * Loads a login's tag lists through a context it creates once and keeps for its whole lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication2.Models
{
    public class @base
    {
        private Database1Entities2 db = new Database1Entities2();

        /// <summary>
        /// Returns an empty list, not null, when the login has no tags.
        /// </summary>
        public List<userCTag> getallctag(int uid)
        {
            return db.userCTags.Where(x => x.uid == uid).ToList();
        }

        public List<userFTag> getallftag(int uid)
        {
            return db.userFTags.Where(x => x.uid == uid).ToList();
        }
    }
}
