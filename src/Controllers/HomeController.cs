/*
 * Serves three pages: Index shows a contactandtags model built from two nulls and an empty
 * contact1 list, gettags renders every stored contact1 row through the _Layout partial, and
 * Contacts returns its view without a model.
 */
using System.Web.Mvc;
using System.Collections.Generic;
using MvcApplication2.Models;
using System;
using System.Linq;
using System.Web;
using Microsoft.EntityFrameworkCore;
using Google.GData.Contacts;
using Google.GData.Extensions;
using System.Web.Http;

namespace MvcApplication2.Controllers
{
    public class HomeController : BaseController
    {
        private @base c = new @base();
        private Database1Entities2 db = new Database1Entities2();
        private List<userCTag> lt1;
        private contactandtags ct;
        public ActionResult Index()
        {
            List<contact1> lc3 = new List<contact1>();

            ct = new contactandtags(null, null, lc3);

            return View(ct);
        }
        public ActionResult gettags()
        {
            // ToList loads every contacts1 row into memory before the partial view renders.
            List<contact1> lc3 = db.contacts1.ToList();
            return PartialView("_Layout", lc3);

        }

        public ActionResult Contacts()
        {
            return View();
        }
    }
}
