/*
 * Bundles a login's contact tags, file tags and contacts into one object so they can travel
 * together; the constructor keeps the three list references as given.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    public class contactandtags
    {
        public List<userCTag> userctag;
        public List<userFTag> userftag;
        public List<contact1> contacts;
        public contactandtags(List<userCTag> ucl, List<userFTag> ufl, List<contact1> cl)
        {
            userctag = ucl;
            userftag = ufl;
            contacts = cl;
        }
    }
}
