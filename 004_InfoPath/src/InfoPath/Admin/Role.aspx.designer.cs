namespace InfoPath.Admin
{
    public partial class Roles
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::InfoPath.Include.Css Css1;
        protected global::System.Web.UI.WebControls.Label titRole;
        protected global::System.Web.UI.WebControls.Button btnaddRole;
        protected global::System.Web.UI.WebControls.Button btnBackAdmin;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
