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
                this.HyperLink1.Text = Request.QueryString["displayName"];
                this.HyperLink1.NavigateUrl = "../ExcelOutput/" + DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + Request.QueryString["filename"];
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect(Request.QueryString["url"]);
        }
    }
}
