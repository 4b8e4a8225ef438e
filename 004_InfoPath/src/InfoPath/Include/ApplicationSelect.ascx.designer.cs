namespace InfoPath.Include
{
    public partial class ApplicationSelect
    {
        protected System.Web.UI.WebControls.DropDownList ddlApp;
    }
}
