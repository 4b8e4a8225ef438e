namespace InfoPath.Admin
{
    public partial class Branch
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::InfoPath.Include.Css Css1;
        protected global::System.Web.UI.WebControls.Label lbSearch;
        protected global::System.Web.UI.WebControls.TextBox tbxSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnaddBranch;
        protected global::System.Web.UI.WebControls.Button btnExcelExp;
        protected global::System.Web.UI.WebControls.Button btnExcelImp;
        protected global::System.Web.UI.WebControls.Button btnBackAdmin;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::InfoPath.Include.ExcelImport ExcelImport1;
        protected global::System.Web.UI.WebControls.Button FinishImport;
        protected global::System.Web.UI.WebControls.Label titBranch;
        protected global::System.Web.UI.WebControls.Label dscBranch;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
