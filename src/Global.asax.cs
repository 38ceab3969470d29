/*
 * Application class. At startup it registers the script and style bundles, then friendly-URL
 * routing. Every other lifecycle handler is empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Routing;
using System.Web.Optimization;
using CyraVo;

namespace ScheMe
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            // Friendly URLs let pages redirect to names without an extension, such as
            // "Accettazione" and "Valutazioni".
            BundleConfig.RegisterBundles(BundleTable.Bundles);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
