/*
 * Renders the login view with no model.
 */
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class ValidateController : Controller
    {
        public ActionResult login()
        {
            return View();
        }
    }
}
