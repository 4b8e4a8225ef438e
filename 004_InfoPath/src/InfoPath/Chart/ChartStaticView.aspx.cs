/*
 * Builds a client-side call to Finder from the query string values fn, width and height, with fn
 * prefixed by the Xmls/ folder, and registers it to run when the page loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace InfoPath.Chart
{
    /// <summary>
    /// 用于显示图表的
    /// </summary>
    public class ChartStaticView : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
           // Each value is escaped for a single-quoted JavaScript string, and a missing value
           // becomes an empty string. For example, fn=a.xml&width=300&height=200 gives
           // Finder('Xmls/a.xml','300','200');.
           string js = "Finder('Xmls/" + HttpUtility.JavaScriptStringEncode(Request.QueryString["fn"]) + "','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["width"]) + "','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["height"]) + "');";

           // Passing true wraps the code in script tags, and the "ChartTools" key registers it
           // once per page.
           Page.ClientScript.RegisterStartupScript(this.GetType(), "ChartTools", js, true); 
        }
    }
}
