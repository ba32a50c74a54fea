using System.Web.Http;
using Newtonsoft.Json;
using ProjetoTorneio.DependencyResolver;
using ProjetoTorneio.WebApi.Filters;
using Unity;

namespace ProjetoTorneio.WebApi
{
    /// <summary>
    /// The whole Web API configuration, used by Application_Start and by the tests.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            var container = new UnityContainer();
            DependencyR.Resolve(container);
            config.DependencyResolver = new UnityResolver(container);

            config.Filters.Add(new BasicAuthenticationFilter());

            // Entities loaded with their parents point back at them (a country's continent lists
            // the country), so the serializer skips a reference it is already writing.
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;

            config.MapHttpAttributeRoutes();
        }
    }
}
