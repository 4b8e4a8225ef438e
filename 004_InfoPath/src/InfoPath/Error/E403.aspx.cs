/*
 * Code-behind for an error page holding a form and a label; Page_Load does nothing, so the page
 * shows only its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace InfoPath.Error
{
    public class E403 : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
