namespace InfoPath.Admin
{
    public partial class CorporationAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::InfoPath.Include.Css Css1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Label titAddCorporation;
        protected global::System.Web.UI.WebControls.Label lblCorporationID;
        protected global::System.Web.UI.WebControls.TextBox CorporationID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label lblCorporationName;
        protected global::System.Web.UI.WebControls.TextBox CorporationName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox Description;
        protected global::System.Web.UI.WebControls.Label lblCreateDate;
        protected global::System.Web.UI.WebControls.TextBox CreateDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Label lblManager;
        protected global::InfoPath.Include.UserSelect UserSelect1;
        protected global::System.Web.UI.WebControls.Button btnSubmit1;
        protected global::System.Web.UI.WebControls.Button btnDelete0;
        protected global::System.Web.UI.WebControls.Button btnBack1;
    }
}
