/*
 * Handles student registration, login, profile edit, deletion, teacher selection and teacher
 * search. Most work goes through the injected IStudent service, while search queries
 * Database1Entities directly. login stores "user" and "password" in session, hview copies them to
 * "ser" and "assword", and the profile actions read only the copied keys. CheckUserName and search
 * return JSON for client-side calls.
 */
using MvcApplication1.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class StudentController : Controller
    {
        private IStudent st;

        public StudentController(IStudent i)
        {
            st = i;
        }

        /// <summary>
        /// The context is created per controller instance and is used only by search.
        /// </summary>
        Database1Entities db = new Database1Entities();
        public ActionResult Pat_Reg_Form()
        {
            return View();
        }
        [HttpPost]
        public ActionResult savee(student t)
        {

            // Registration depends on whether st.error throws. If it returns normally, the request
            // goes to the error page and nothing is saved. If it throws, the student is saved and
            // the user is sent home.
            try
            {
                st.error(t);
                return Redirect("error");


            }
            catch (Exception e)
            {
                st.savee(t);
                // The path is relative to the current URL, so from /Student/savee it reaches
                // /Home/homeviev.
                return Redirect("../Home/homeviev");
            }
        }
        public ActionResult loginStudent()
        {
            return View();
        }
        public ActionResult update()
        {
            if (Session["ser"] == null) return RedirectToAction("loginStudent");
            string usr = Session["ser"].ToString();
            string passwrd = Session["assword"].ToString();
            try
            {
                student s = st.updateCheck(usr, passwrd);
                return View(s);
            }
            catch (Exception e)
            {

                return View();
            }
        }

        public ActionResult select(string id)
        {
            try
            {
                // A missing "ser" key throws here and is caught, so the request lands on hview,
                // which then redirects to login.
                string usr = Session["ser"].ToString();

                st.select(usr, id);
                return RedirectToAction("hview");
            }
            catch (Exception e)
            {
                return RedirectToAction("hview");
            }


        }
        [HttpPost]
        public ActionResult editt(student s)
        {
            if (Session["ser"] == null) return RedirectToAction("loginStudent");
            string usr = Session["ser"].ToString();
            st.edit(s, usr);

            return RedirectToAction("hview");

        }
        public ActionResult hview()
        {
            if (Session["user"] == null) return RedirectToAction("loginStudent");
            string user = Session["user"].ToString();
            string password = Session["password"].ToString();

            Session["ser"] = user;
            Session["assword"] = password;

            return View();
        }
        public ActionResult eror1()
        {
            return View();
        }
        public ActionResult error()
        {
            return View();
        }

        [HttpPost]
        public ActionResult login(student s)
        {
            try
            {
                student u = st.loginCheck(s);

                // Student sessions are keyed by the user field, whereas admin sessions use Id.
                Session["user"] = u.user;
                Session["password"] = u.password;



                return Redirect("hview");
            }
            catch (Exception e)
            {
                return Redirect("eror1");
            }
        }

        //*******GO TO  delete VIEW
        public ActionResult delete()
        {
            if (Session["ser"] == null) return RedirectToAction("loginStudent");
            string usr = Session["ser"].ToString();
            string passwrd = Session["assword"].ToString();
            try
            {
                // Loads the record for the delete confirmation view. Removal happens only in the
                // POST remove action.
                student s = st.delete(usr, passwrd);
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
            if (Session["ser"] == null) return RedirectToAction("loginStudent");
            string usr = Session["ser"].ToString();
            st.remove(usr);

            return RedirectToAction("hview");
        }

        public ActionResult viewTeacher()
        {
            var list = st.viewTeacher();
            return View(list);
        }
        public JsonResult CheckUserName(string userName)
        {
            // AllowGet is needed because MVC otherwise refuses to return JSON for GET requests.
            var IsFree = st.CheckUserName(userName);

            return Json(IsFree, JsonRequestBehavior.AllowGet);
        }

        //**********the searching about a teacher depend on  subject

        public JsonResult search()
        {
            try
            {
                // The subject comes from the "id" request value and must equal the subjects column
                // exactly.
                var subject = Request["id"];
                var teachers = db.teachers1.Where(x => x.subjects == subject).ToList();

                List<searchResult> results = new List<searchResult>();

                // Copies only name, age, dues, locations and last degree into searchResult, so
                // user names and passwords are not sent to the client.
                foreach (var item in teachers)
                {
                    searchResult result = new searchResult();
                    result.name = item.name;
                    result.age_ = item.age_;
                    result.dues_in_range = item.dues_in_range;
                    result.locations = item.locations;
                    result.last_degree = item.last_degree;
                    results.Add(result);
                }
                return Json(results, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                // On any failure the client receives the JSON value true instead of a list, so
                // callers must handle both shapes.
                return Json(true, JsonRequestBehavior.AllowGet);

            }
        }
    }
}
