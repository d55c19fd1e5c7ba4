/*
 * Label types, one per contact-detail kind, all sharing an id, an owning login id and label text.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models
{
    // the label kinds of a login's contact details all have this shape
    public abstract class contactLabel
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, and the context declares no relationship for it, so callers must keep it
        /// consistent with logins.
        /// </summary>
        public Nullable<int> uid { get; set; }
        public string label { get; set; }
    }
    public class mobileNoLabel : contactLabel { }
    public class addressLabel : contactLabel { }
    public class dateLabel : contactLabel { }
    public class emailLabel : contactLabel { }
    public class relativeNameLabel : contactLabel { }
    public class socialProfileLabel : contactLabel { }
    public class urlLabel : contactLabel { }
}
