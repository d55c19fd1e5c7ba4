/*
 * Returns the Index view without a model; no verb attribute limits which requests reach it.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication2.Controllers
{
    public class SyncToServerController : Controller
    {
        // GET: /SyncToServer/
        public ActionResult Index()
        {
            return View();
        }
    }
}
