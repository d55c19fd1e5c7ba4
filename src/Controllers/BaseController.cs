/*
 * An empty MVC controller base that adds nothing to Controller.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication2.Controllers
{
    public class BaseController : Controller
    {
    }
}
