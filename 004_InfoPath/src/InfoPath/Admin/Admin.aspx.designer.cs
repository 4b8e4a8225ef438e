namespace InfoPath.Admin
{
    public partial class Admin
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::InfoPath.Include.Css Css1;
        protected global::System.Web.UI.WebControls.Label amdORG;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Image Image4;
        protected global::System.Web.UI.WebControls.Label titCorporation;
        protected global::System.Web.UI.WebControls.Label titBranch;
        protected global::System.Web.UI.WebControls.Label titDept;
        protected global::System.Web.UI.WebControls.Label titUser;
        protected global::System.Web.UI.WebControls.Label admData;
        protected global::System.Web.UI.WebControls.Image Image8;
        protected global::System.Web.UI.WebControls.Image Image9;
        protected global::System.Web.UI.WebControls.Image Image11;
        protected global::System.Web.UI.WebControls.Image Image6;
        protected global::System.Web.UI.WebControls.Image Image10;
        protected global::System.Web.UI.WebControls.Image Image5;
        protected global::System.Web.UI.WebControls.Label titTreeItem;
        protected global::System.Web.UI.WebControls.Label titFormTemplete;
        protected global::System.Web.UI.WebControls.Label titDataGridTemplete;
        protected global::System.Web.UI.WebControls.Label titHtml;
        protected global::System.Web.UI.WebControls.Label titFormTable;
        protected global::System.Web.UI.WebControls.Label wf;
        protected global::System.Web.UI.WebControls.Image Image24;
        protected global::System.Web.UI.WebControls.Image Image26;
        protected global::System.Web.UI.WebControls.Image Image17;
        protected global::System.Web.UI.WebControls.Image Image18;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
        protected global::System.Web.UI.WebControls.Image Image16;
        protected global::System.Web.UI.WebControls.Label SQLreport;
        protected global::System.Web.UI.WebControls.Label SQLChart;
        protected global::System.Web.UI.WebControls.Label titChartStatic;
        protected global::System.Web.UI.WebControls.Label titChart;
        protected global::System.Web.UI.WebControls.Label ExcelTemplete;
        protected global::System.Web.UI.WebControls.Label admRole;
        protected global::System.Web.UI.WebControls.Image Image7;
        protected global::System.Web.UI.WebControls.Image Image13;
        protected global::System.Web.UI.WebControls.Image Image14;
        protected global::System.Web.UI.WebControls.Image Image19;
        protected global::System.Web.UI.WebControls.Image Image15;
        protected global::System.Web.UI.WebControls.Label titApplication;
        protected global::System.Web.UI.WebControls.Label titRole;
        protected global::System.Web.UI.WebControls.Label titUser1;
        protected global::System.Web.UI.WebControls.Label titSetup;
        protected global::System.Web.UI.WebControls.Label wfrule;
        protected global::System.Web.UI.WebControls.Label admOther;
        protected global::System.Web.UI.WebControls.Image Image23;
        protected global::System.Web.UI.WebControls.Image Image25;
        protected global::System.Web.UI.WebControls.Image Image20;
        protected global::System.Web.UI.WebControls.Image Image22;
        protected global::System.Web.UI.WebControls.Image Image12;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor linkus;
        protected global::System.Web.UI.WebControls.Image Image21;
        protected global::System.Web.UI.WebControls.Label titConfig;
        protected global::System.Web.UI.WebControls.Label titLanguage;
        protected global::System.Web.UI.WebControls.Label titHelp;
        protected global::System.Web.UI.WebControls.Label titLogLogin;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label crmwin;
    }
}
