/*
 * Declares admin operations: checking login and credentials, editing an admin record by user name,
 * and listing teachers and students.
 */
using System.Collections.Generic;
using System.Web;


namespace MvcApplication1.Models
{
    public interface IAdmin
    {
        admin loginCheck(admin a);

        admin updateCheck(string usr, string pwd);
        void edt(admin s,string  usr);
        List<teacher1> viewTeacher();
        void send(string user);
        List<student> viewStudent();



    }
}
