/*
 * Declares student operations: saving, checking credentials, editing and removing a student by
 * user name, listing teachers, selecting one, and checking whether a user name is taken.
 */
using System.Collections.Generic;
using System.Web;

namespace MvcApplication1.Models
{
    public interface IStudent
    {
        
        void savee(student  s);
        student error(student t);
        student updateCheck(string usr, string pwd);
        void edit(student s,string usr);
        student loginCheck(student s);
        student delete(string usr,string  pwd);
        void remove(string user);
        List<teacher1> viewTeacher();
        void select(string user, string id);
        bool CheckUserName(string userName);


    }
}
