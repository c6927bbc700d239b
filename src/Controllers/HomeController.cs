/*
 * Serves the welcome page, with its message set in ViewData, and the About page, each through its
 * default view.
 */
using System.Web.Mvc;

namespace BackLogger.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewData["Message"] = "Welcome to the Example Corp BackLogger!";
            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
