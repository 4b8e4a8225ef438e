namespace InfoPath.Admin
{
    public partial class User
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::InfoPath.Include.Css Css1;
        protected global::System.Web.UI.WebControls.Label lbSearch;
        protected global::System.Web.UI.WebControls.TextBox tbxSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnaddUser;
        protected global::System.Web.UI.WebControls.Button btnExcelExp;
        protected global::System.Web.UI.WebControls.Button btnExcelImp;
        protected global::System.Web.UI.WebControls.DropDownList ddlReport;
        protected global::System.Web.UI.WebControls.Button btnBackAdmin;
        protected global::System.Web.UI.WebControls.Button btnAll;
        protected global::System.Web.UI.WebControls.Button btnDelAll;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::InfoPath.Include.ExcelImport ExcelImport1;
        protected global::System.Web.UI.WebControls.Button FinishImport;
        protected global::System.Web.UI.WebControls.Label titUser;
        protected global::System.Web.UI.WebControls.Label dscUser;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.DropDownList Tbpage;
        protected global::System.Web.UI.WebControls.Label Lgrid;
    }
}
