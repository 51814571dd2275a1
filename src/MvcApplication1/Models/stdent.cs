/*
 * Student data access against Database1Entities, with every method opening and disposing a fresh
 * context. Registration goes through CheckUserName and savee; sign-in and lookup through
 * loginCheck, updateCheck and error; profile changes through edit and remove; choosing a teacher
 * through select. Queries use First, so a lookup with no match throws instead of returning null;
 * only CheckUserName catches that and turns it into a boolean.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;   
namespace MvcApplication1.Models
{
    public class stdent : IStudent
    {
        
        public void savee(student s)
        {
            using (Database1Entities db = new Database1Entities())
            {

                db.students.Add(s);
                db.SaveChanges();
            }
        }
        public student error(student t)
        {
            using (Database1Entities db = new Database1Entities())
            {
                student st = db.students.First(y => y.user == t.user);
                return st;

            }
        }
        public student updateCheck(string usr, string pwd)
        {
            using (Database1Entities db = new Database1Entities())
            {
                student s = db.students.First(y => (y.user == usr && y.password == pwd));
                return s;
            }
        }
        public void edit(student s, string usr)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // The row is found by the current user name, and every field except user and Id is
                // copied over, so edit never changes the login name.
                student s1 = db.students.First(y => y.user == usr);
                s1.name = s.name;
                s1.age = s.age;
                s1.class_num = s.class_num;
                s1.password = s.password;
                s1.address = s.address;
                s1.contact_num = s.contact_num;
                s1.institute_name = s.institute_name;
                s1.subjects =s.subjects;
                db.SaveChanges();
            }
        }
        public student loginCheck(student s)
        {
            using (Database1Entities db = new Database1Entities())
            {
                student st = db.students.First(y => y.user == s.user && y.password == s.password);
                return st;
               
            }
        }
        public student delete(string usr, string pwd)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // delete only fetches the matching student; the actual removal is done by remove.
                student s = db.students.First(y => (y.user == usr && y.password == pwd));
                
                return s;
            }
        }
        public void remove(string user)
        {
            using (Database1Entities db = new Database1Entities())
            {
                student s1 = db.students.First(y => y.user == user);
                db.students.Remove(s1);
                db.SaveChanges();
            }
        }
        public List<teacher1> viewTeacher()
        {
            using (Database1Entities db = new Database1Entities())
            {
                List<teacher1> tc = db.teachers1.ToList();
                return tc;
            }
        }
        public void select( string user ,string id)
        {
            using (Database1Entities db = new Database1Entities())
            {
                // Both lookups throw if the student or the teacher is absent, and then nothing is
                // saved.
                student s2 = db.students.First(y=>y.user==user);
                teacher1 tc = db.teachers1.First(y => y.user == id);
                // Marks the teacher as selected and stores the selecting student's Id in Sid, so a
                // later select overwrites the earlier student.
                tc.selection = 1;
                tc.Sid =s2.Id;
                db.SaveChanges();

            }
        }
        public bool CheckUserName(string userName)
        {
           using (Database1Entities db = new Database1Entities())
           {
               try
               {
                   // Returns true when the name is already taken; any exception, including no
                   // match from First, yields false.
                   db.students.First(y => y.user == userName);
                   return true;
               }
               catch
               {
                   return false;
               }
            }
        }
        
    }
}
