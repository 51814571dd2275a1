/*
 * Handles administrator login, profile editing and listing of teachers and students through the
 * injected IAdmin service. login stores the admin's Id and password under the session keys "user"
 * and "password". hview copies them into "ser" and "assword", and update and edtt read only those
 * keys. hview must therefore run after login before update or edtt can work.
 */
using MvcApplication1.Models;
using System;
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class AdminController : Controller
    {
        private IAdmin ad;

        public AdminController(IAdmin i)
        {
            ad = i;
        }
        public ActionResult update()
        {
            // Until hview has run after login, "ser" is absent and the user is sent to the login
            // view.
            if (Session["ser"] == null) return RedirectToAction("loginn");
            string usr = Session["ser"].ToString();
            string passwrd = Session["assword"].ToString();
            try
            {
                // Any failure from updateCheck renders the view with no model instead of an error
                // page.
                admin s = ad.updateCheck(usr, passwrd);
                return View(s);
            }
            catch (Exception e)
            {
                return View();
            }
        }
        [HttpPost]
        public ActionResult edtt(admin s)
        {
            if (Session["ser"] == null) return RedirectToAction("loginn");
            string usr = Session["ser"].ToString();
            ad.edt(s, usr);
            // The edited Id replaces the session identity, and hview then copies it into "ser".
            // "password" keeps the value set at login.
            Session["user"] = s.Id;
            return RedirectToAction("hview");
        }
        public ActionResult hview()
        {
            if (Session["user"] == null) return RedirectToAction("loginn");
            string user = Session["user"].ToString();
            string password = Session["password"].ToString();

            Session["ser"] = user;
            Session["assword"] = password;

            return View();
        }
        public ActionResult loginn()
        {
            return View();
        }
        public ActionResult login(admin a)
        {
            try
            {
                admin u = ad.loginCheck(a);

                Session["user"] = u.Id;
                Session["password"] = u.password;



                // This is a relative redirect, so from /Admin/login it resolves to /Admin/hview.
                return Redirect("hview");
            }
            catch (Exception e)
            {
                return Redirect("eror1");
            }
        }
        public ActionResult eror1()
        {
            return View();
        }
        public ActionResult viewTeacher()
        {
            var list = ad.viewTeacher();
            return View(list);
        }
        public ActionResult send(string id, string dt)
        {
            ad.send(id);
            return RedirectToAction("viewTeacher");
        }
        public ActionResult viewStudent()
        {
            var list = ad.viewStudent();
            return View(list);
        }
    }
}
