namespace InfoPath.tools
{
    using InfoPath.Include;
    using InfoPath.Inside;
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class Webserver : Page
    {
        protected Css Css1;
        protected Button btnBack2Home;
        protected HtmlForm form1;

        protected Useful Useful1;

        protected void btnBack2Home_Click(object sender, EventArgs e)
        {
            Response.Redirect("../inside/home.aspx");
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
