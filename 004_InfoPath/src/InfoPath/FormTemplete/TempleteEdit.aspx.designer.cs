namespace InfoPath.FormTemplete
{
    public partial class TempleteEdit
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected System.Web.UI.WebControls.Label lbSearch;
        protected System.Web.UI.WebControls.TextBox tbxSearch;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.Button btnaddFormTemplete;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button btnAll;
        protected System.Web.UI.WebControls.Button btnDelAll;
        protected System.Web.UI.WebControls.Label titFormTemplete;
        protected System.Web.UI.WebControls.Label dscFormTemplete;
        protected System.Web.UI.WebControls.GridView GridView1;
    }
}
