/*
 * Maps Web API requests of the form api/{controller}/{id} with id optional, so both /api/items and
 * /api/items/5 match.
 */
using System.Web.Http;
using System.Web.Mvc;
using MvcApplication1.Models;

namespace MvcApplication1
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
