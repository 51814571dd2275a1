/*
 * Serves the home, login, registration form, policy and registration menu pages, each rendering
 * its same-named view with no model.
 */
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult homeviev()
        {
            return View();
        }
        public ActionResult HloginView()
        {
            return View();
        }
        public ActionResult Doc_Reg_Form()
        {
            return View();
        }
        public ActionResult policy()
        {
            return View();
        }
        public ActionResult registerMenuView()
        {
            return View();
        }
    }
}
