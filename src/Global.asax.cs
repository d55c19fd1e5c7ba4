/*
 * At application start, registers the default controller/action/id route, which falls back to Home
 * and Index with an optional id. It then opens a context just long enough to create the SQLite
 * database if it is missing.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MvcApplication2.Models;

namespace MvcApplication2
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );

            using (Database1Entities2 db = new Database1Entities2())
                db.Database.EnsureCreated();
        }
    }
}
