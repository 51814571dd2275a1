/*
 * Holds one teacher's data: profile, rates and contact fields, login user name and password. It
 * also has several nullable fields and a navigation reference to a related student.
 */
namespace MvcApplication1.Models
{
    public class teacher1
    {
        public int Id { get; set; }
        public string name { get; set; }
        public int age_ { get; set; }
        public string last_degree { get; set; }
        public string  subjects { get; set; }
        public string locations { get; set; }
        public string dues_in_range { get; set; }
        public string conatct_num { get; set; }
        public string user { get; set; }
        public string password { get; set; }


        /// <summary>
        /// These are nullable, so a teacher row may have no value in any of them.
        /// </summary>
        public int? selection { get; set; }
        public int? Sid { get; set; }
        public int? send { get; set; }
        public string date { get; set; }
        /// <summary>
        /// Declared virtual so that Entity Framework can load the related student when the property
        /// is accessed.
        /// </summary>
        public virtual student student { get; set; }
    }
}
