/*
 * Holds the admin credentials that login and edtt bind from posted forms and that the IAdmin
 * service returns.
 */
namespace MvcApplication1.Models
{
    public class admin
    {
        public string Id { get; set; }
        public string password { get; set; }

    }
}
