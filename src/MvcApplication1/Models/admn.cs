/*
 * Admin data access: each method opens its own Database1Entities context, runs one query or update
 * and disposes it, so returned entities are no longer tracked. Lookups use First, so a missing
 * match throws instead of returning null, except in send, which swallows the error.
 */
namespace MvcApplication1.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    public class admn : IAdmin
    {
        public admin loginCheck(admin a)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // Both Id and password must match; otherwise First throws
                // InvalidOperationException to the caller.
                admin st = db.admins.First(y => y.Id == a.Id && y.password == a.password);
                return st;

            }
        }
        public admin updateCheck(string usr, string pwd)
        {
            using (Database1Entities db = new Database1Entities())
            {
                admin s = db.admins.First(y => y.Id == usr && y.password ==pwd);
                return s;
            }
    }
        public void edt(admin s, string usr)
        {
            using (Database1Entities db = new Database1Entities())
            {
               admin s1=db.admins.First(y => y.Id == usr);
               // A changed Id is handled by deleting the old row and adding a new one rather than
               // editing Id in place; e.g. changing "a" to "b" removes row "a" and inserts "b"
               // with the new password.
               if (s1.Id != s.Id) { db.admins.Remove(s1); s1 = db.admins.Add(new admin()); }
               s1.Id = s.Id;
               s1.password = s.password;
                db.SaveChanges();
            }
        }
        public void send( string user)
        {
            using (Database1Entities db = new Database1Entities())
            {
                try
                {
                    teacher1 stu=db.teachers1.First(y => y.user == user);
                    // Any failure, including no teacher with this user, is caught and ignored, so
                    // nothing is saved and the caller is not told.
                    stu.send = 1;
                    db.SaveChanges();
                }
                catch
                {
                }
            }
        }
        public List<teacher1> viewTeacher()
        {
            using (Database1Entities db = new Database1Entities())
            {
                // ToList runs the query before the context is disposed at the end of the using
                // block.
                List<teacher1> tc = db.teachers1.ToList();
                return tc;
            }
        }
        public List<student> viewStudent()
        {
            using (Database1Entities db = new Database1Entities())
            {
                List<student> st = db.students.ToList();
                return st;
            }
        }
    }
}
