// Stand-in for Microsoft.AspNet.FriendlyUrls (not served here): EnableFriendlyUrls makes "/Page" serve
// "~/Page.aspx", query string kept, for every page of the site.
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;

namespace Microsoft.AspNet.FriendlyUrls
{
    public enum RedirectMode { Off, Temporary, Permanent }

    public class FriendlyUrlSettings
    {
        public RedirectMode AutoRedirectMode { get; set; }
    }

    public static class FriendlyUrlsExtensions
    {
        public static void EnableFriendlyUrls(this RouteCollection routes, FriendlyUrlSettings settings)
        {
            // settings is ignored, so AutoRedirectMode redirects nothing, unlike FriendlyUrls,
            // which redirects .aspx requests to the extensionless address.
            routes.Add(new FriendlyUrlRoute());
        }
    }

    internal class FriendlyUrlRoute : RouteBase
    {
        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            string path = httpContext.Request.AppRelativeCurrentExecutionFilePath.TrimEnd('/');
            if (Path.HasExtension(path) || !HostingEnvironment.VirtualPathProvider.FileExists(path + ".aspx"))
            {
                return null;
            }
            return new RouteData(this, new PageRouteHandler(path + ".aspx"));
        }

        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
        {
            return null;
        }
    }
}
