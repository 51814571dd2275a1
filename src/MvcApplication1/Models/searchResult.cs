/*
 * Plain holder for one search result: name, age, last degree, locations and a dues range as text.
 */
using System.Web;
namespace MvcApplication1.Models
{
    public partial class searchResult
    {
        public string name { get; set; }
        public int age_ { get; set; }
        public string last_degree { get; set; }
        public string locations { get; set; }
        public string dues_in_range { get; set; }
    }
}
