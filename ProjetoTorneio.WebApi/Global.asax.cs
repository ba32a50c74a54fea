using System.Web;
using System.Web.Http;

namespace ProjetoTorneio.WebApi
{
    /// <summary>
    /// The class that ASP.NET starts (see Global.asax); it configures Web API once.
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
