namespace InfoPath.Include
{
    public partial class InfoAj
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Css Css1;
        protected System.Web.UI.WebControls.Label lbSearch;
        protected System.Web.UI.WebControls.TextBox tbxSearch;
        protected System.Web.UI.WebControls.DropDownList Dsrh;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.Button Bttime;
        protected System.Web.UI.WebControls.Button btnaddContent;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.WebControls.Button btPrint;
        protected System.Web.UI.WebControls.Button btnExport;
        protected System.Web.UI.WebControls.Button btnImport;
        protected System.Web.UI.WebControls.Button btnRefresh;
        protected System.Web.UI.WebControls.DropDownList ddlReport;
        protected System.Web.UI.WebControls.Label Lfrom;
        protected System.Web.UI.WebControls.TextBox Tfrom;
        protected System.Web.UI.WebControls.Label Lto;
        protected System.Web.UI.WebControls.TextBox Tto;
        protected System.Web.UI.WebControls.DropDownList Ddtime;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected ExcelImport ExcelImport1;
        protected System.Web.UI.WebControls.Button FinishImport;
        protected System.Web.UI.WebControls.Label titContent;
        protected System.Web.UI.WebControls.Label dscContent;
        protected System.Web.UI.WebControls.GridView GridView1;
    }
}
