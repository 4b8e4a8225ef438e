namespace InfoPath.Reports
{
    public partial class ExcelExport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::InfoPath.Include.Css Css1;
    }
}
