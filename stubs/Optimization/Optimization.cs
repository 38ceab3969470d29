// Stand-in for System.Web.Optimization and Microsoft.AspNet.Web.Optimization.WebForms (not served here):
// bundles registered by BundleConfig render as tags for the files they include that exist
// ({version} and * matched); a path that is no bundle renders as itself. No minifying or joining.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public string Path { get; private set; }
        private readonly List<string> files = new List<string>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public Bundle Include(params string[] virtualPaths)
        {
            files.AddRange(virtualPaths);
            return this;
        }

        /// <summary>file esistenti del bundle, con {version} e * sostituiti da quanto trovato</summary>
        internal IEnumerable<string> ExistingFiles()
        {
            foreach (string f in files)
            {
                string dir = VirtualPathUtility.GetDirectory(f);
                string physDir = HttpContext.Current.Server.MapPath(dir);
                if (!Directory.Exists(physDir)) continue;
                Regex re = new Regex("^" + Regex.Escape(VirtualPathUtility.GetFileName(f)).Replace(@"\{version}", @"[0-9.]+").Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase);
                foreach (string name in Directory.GetFiles(physDir).Select(System.IO.Path.GetFileName).Where(n => re.IsMatch(n)).OrderBy(n => n))
                {
                    yield return dir + name;
                }
            }
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : List<Bundle>
    {
        internal Bundle GetBundleFor(string virtualPath)
        {
            return this.FirstOrDefault(b => b.Path.Equals(virtualPath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>i tag di ciascun file dei bundle indicati (o del percorso stesso se non è un bundle)</summary>
        internal IHtmlString Render(string format, string[] paths)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string p in paths)
            {
                Bundle b = GetBundleFor(p);
                foreach (string f in b == null ? new[] { p } : b.ExistingFiles())
                {
                    sb.AppendFormat(format, HttpUtility.HtmlAttributeEncode(VirtualPathUtility.ToAbsolute(f))).AppendLine();
                }
            }
            return new HtmlString(sb.ToString());
        }
    }

    public static class BundleTable
    {
        public static readonly BundleCollection Bundles = new BundleCollection();
        public static bool EnableOptimizations { get; set; }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleTable.Bundles.Render("<script src=\"{0}\"></script>", paths);
        }
    }
}

namespace Microsoft.AspNet.Web.Optimization.WebForms
{
    /// <summary>link ai fogli di stile del bundle indicato da Path</summary>
    public class BundleReference : Control
    {
        public string Path { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(System.Web.Optimization.BundleTable.Bundles.Render("<link href=\"{0}\" rel=\"stylesheet\" />", new[] { Path }));
        }
    }
}
