// Stand-in for the Windows host's case-insensitive file system, on which the given links (../admin/admin.aspx,
// ../inside/home.aspx ...) find Admin/Admin.aspx and Inside/Home.aspx. Mono 6.8 no longer honours MONO_IOMAP:
// this module maps a request path that names no file to the site's file of the same name in another case.
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace Host
{
    public class CaseInsensitivePaths : IHttpModule
    {
        public void Init(HttpApplication app) { app.BeginRequest += BeginRequest; }

        public void Dispose() { }

        static void BeginRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            string dir = HttpRuntime.AppDomainAppPath, found = "";
            if (File.Exists(context.Request.PhysicalPath) || Directory.Exists(context.Request.PhysicalPath)) return;
            foreach (string part in context.Request.FilePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string match = Directory.Exists(dir) ? Directory.EnumerateFileSystemEntries(dir).Select(Path.GetFileName).FirstOrDefault(n => string.Equals(n, part, StringComparison.OrdinalIgnoreCase)) : null;
                if (match == null) return;
                dir = Path.Combine(dir, match);
                found += "/" + match;
            }
            context.RewritePath(found, context.Request.PathInfo, context.Request.QueryString.ToString());
        }
    }
}
