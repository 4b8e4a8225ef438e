/*
 * Shows a link to a dated export file named in the query string, and on the button press redirects
 * to the query-string URL only if it resolves to http or https on the current host.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace InfoPath.Reports
{
    public partial class ExcelExport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                this.HyperLink1.Text = HttpUtility.HtmlEncode(Request.QueryString["displayName"]);
                // Slashes in the culture-dependent short date become dashes, so the link reads
                // ../ExcelOutput/<date>_<filename>.
                this.HyperLink1.NavigateUrl = "../ExcelOutput/" + DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + Request.QueryString["filename"];
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            Uri target;
            // Relative values resolve against the request URL, so they pass the host check.
            if (Uri.TryCreate(Request.Url, Request.QueryString["url"], out target)
                && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                && string.Equals(target.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase))
            {
                Response.Redirect(Request.QueryString["url"]);
            }
        }
    }
}
