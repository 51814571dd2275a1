/*
 * Declares teacher record operations: saving, updating, lookup by user and password or by user
 * alone, and removal.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public interface ITeacher
    {
        void update(teacher1 s);
        void save(teacher1 t);
        teacher1 edit(string user,string pswd);

        teacher1 delete(string user);

        void remove(string user);
    }
}
