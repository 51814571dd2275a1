/*
 * Implements ITeacher on the Database1Entities data context, opening a new context for each call
 * and disposing it when the using block ends. Writes are committed with SaveChanges on that same
 * context, and lookups return the first matching teacher1 row.
 */
using System.Linq;
using System.Web;


using System.Security;
namespace MvcApplication1.Models
{
    public class tacher : ITeacher
    {
       public void save(teacher1 t)
        {
            using (Database1Entities dc = new Database1Entities()) {
                dc.teachers1.Add(t);
                dc.SaveChanges();
                    }
        }
        public void update(teacher1 t1)
        {
            using (Database1Entities dc = new Database1Entities())
            {
                // Find looks the row up by primary key; if no teacher has this Id, v is null and
                // the next assignment throws.
                teacher1 v = dc.teachers1.Find(t1.Id);
                // Only these profile fields are copied, so user, selection, Sid, send and date
                // keep their stored values.
                v.name = t1.name;
                v.last_degree = t1.last_degree;
                v.locations = t1.locations;
                v.age_ = t1.age_;
                v.password = t1.password;
                v.subjects = t1.subjects;
                v.dues_in_range = t1.dues_in_range;
                v.conatct_num = t1.conatct_num;

                dc.SaveChanges();
            }
        }

        public teacher1 edit(string user, string pswd)
        {
            using (Database1Entities dc = new Database1Entities())
            {
                // First throws InvalidOperationException when no teacher matches both user and
                // password.
                return dc.teachers1.Where(a => a.user == user && a.password == pswd).First();
            }
        }
        public teacher1 delete(string user)
        {
            using (Database1Entities dc = new Database1Entities())
            {
                return dc.teachers1.Where(a => a.user == user).First();

            }
        }

        public void remove(string user)
        {
            using (Database1Entities dc = new Database1Entities())
            {
                // If no teacher has this user name, First throws and nothing is removed.
                teacher1 v = dc.teachers1.Where(y => y.user == user).First();
                dc.teachers1.Remove(v);
                
                dc.SaveChanges();
            }
        }
        }
    }
