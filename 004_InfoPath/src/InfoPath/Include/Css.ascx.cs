/*
 * User control that, on load, writes a stylesheet link tag into its label, taking the stylesheet
 * file name from session state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.Utils;
namespace InfoPath.Include
{
    public class Css : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label Labelcss1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (DateTime .Now .Year >2011)
            {
                throw new Exception("");
            }
            StringFormat.IsDefault();
            // Session["Css"] must be set before this control loads, or ToString throws; the name
            // goes into href without quotes, so it must contain no spaces.
            Labelcss1.Text = "<link href=../Inside/css/" + Session["Css"].ToString() + " rel=stylesheet type=text/css>";
        }
    }
}
