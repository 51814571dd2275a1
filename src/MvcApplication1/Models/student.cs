/*
 * Entity class for one student row, holding profile fields, the user and password used for login,
 * and a collection of linked teacher1 entities.
 */
namespace MvcApplication1.Models
{
    using System.Collections.Generic;
    using System.Web;
    public partial class student
    {
        public student()
        {
            // Starting with an empty set keeps teachers non-null on new instances before any are
            // added.
            this.teachers = new HashSet<teacher1>();
        }

        public int Id { get; set; }
        public string name { get; set; }
        public int age { get; set; }
        public string institute_name { get; set; }
        public string subjects { get; set; }
        public string address { get; set; }
        public string contact_num { get; set; }
        public string user { get; set; }
        public string password { get; set; }

        public string class_num { get; set; }
        public virtual ICollection<teacher1> teachers { get; set; }
    }
}
