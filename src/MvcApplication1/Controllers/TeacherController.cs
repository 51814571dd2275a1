/*
 * Handles teacher registration, login, profile update, deletion and a notification check. The
 * duplicate check, login, the edit lookup and checkMail query Database1Entities directly, while
 * save, update and delete go through the injected ITeacher service. login stores "user",
 * "password" and "id" in session. hview copies the first two to "ser" and "assword", which the
 * other actions require.
 */
using MvcApplication1.Models;
using System;
using System.Linq;
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class TeacherController : Controller
    {
        private ITeacher tt;

        public TeacherController(ITeacher i)
        {
            tt = i;
        }

        Database1Entities db = new Database1Entities();
        public ActionResult Doc_Reg_Form()
        {
            return View();
        }

        public ActionResult loginView()
        {
            return View();
        }
        [HttpPost]
        public ActionResult save(teacher1 t)
        {
            try
            {
                // First throws when no teacher has this user name, and that exception is what lets
                // the save go ahead. A match sends the request to the error page instead.
                db.teachers1.First(y => y.user == t.user);
                return Redirect("error");
            }
            catch (Exception e)
            {
                tt.save(t);
                // From /Teacher/save, this relative path resolves to /Home/homeviev.
                return Redirect("../Home/homeviev");
            }
        }
        public ActionResult MAIL()
        {
            return View();
        }
        public ActionResult MAILNOT()
        {
            return View();
        }
    
        public ActionResult error()
        {
            return View();
        }
        public ActionResult error1()
        {
            return View();
        }

        public ActionResult hview()
        {
            // Only "user" is checked here. This step is what makes a fresh login visible to
            // update, edit, delete, remove and checkMail.
            if (Session["user"] == null) return RedirectToAction("loginView");
            string user = Session["user"].ToString();
            string password = Session["password"].ToString();

            Session["ser"] = user;
            Session["assword"] = password;

            return View();
        }

        [HttpPost]
        public ActionResult login(teacher1 t)
        {
            try
            {
                // Both user name and password must match. No match makes First throw, which
                // redirects to error1.
                var findUser = db.teachers1.First(y => y.user == t.user && y.password == t.password);

                Session["user"] = findUser.user;
                Session["password"] = findUser.password;
                Session["id"] = findUser.Id;

                return Redirect("hview");
            }
            catch (Exception e)
            {
                return Redirect("error1");
            }

        }
        public ActionResult update()
        {
            if (Session["ser"] == null) return RedirectToAction("loginView");
            string usr = Session["ser"].ToString();
            string passwrd = Session["assword"].ToString();
            try
            {
                teacher1 s = tt.edit(usr, passwrd);
                return View(s);
            }
            catch (Exception e)
            {

                return View();
            }
        }

        [HttpPost]
        public ActionResult edit(teacher1 t2)
        {
            if (Session["ser"] == null) return RedirectToAction("loginView");
            string usr = Session["ser"].ToString();

            // Id and user are taken from the stored record and overwrite the posted values, so
            // update receives the logged-in teacher's Id and user name whatever the form sent.
            var data_ = db.teachers1.First(y => y.user == usr);
            t2.Id = data_.Id;
            t2.user = data_.user;
            tt.update(t2);
            return RedirectToAction("hview");
        }

        //*******GO TO  delete VIEW
        public ActionResult delete()
        {
            if (Session["ser"] == null) return RedirectToAction("loginView");
            string usr = Session["ser"].ToString();
            try
            {
                // Only the user name is passed here, while the student delete also passes the
                // password.
                teacher1 s = tt.delete(usr);
                return View(s);
            }
            catch (Exception e)
            {
                return View();
            }
        }

        //*******WHEN YOU CLICK IN SUBMIT AFTER CHECK DELETE
        [HttpPost]
        public ActionResult remove()
        {
            if (Session["ser"] == null) return RedirectToAction("loginView");
            string usr = Session["ser"].ToString();
            tt.remove(usr);
            return RedirectToAction("hview");
        }

        public ActionResult checkMail()
        {
            if (Session["ser"] == null) return RedirectToAction("loginView");
            string usr = Session["ser"].ToString();
            var data_ = db.teachers1.First(y => y.user == usr);

            try
            {
                // A send value of 1 shows MAIL. Any other value, including null, shows MAILNOT.
                if (data_.send == 1 && data_.send != null)
                {
                    return RedirectToAction("MAIL");
                }
                else { return RedirectToAction("MAILNOT"); }
            }
            catch
            {
                return RedirectToAction("hview");
            }
        }
    }
}
