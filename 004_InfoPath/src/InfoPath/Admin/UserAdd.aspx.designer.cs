namespace InfoPath.Admin
{
    public partial class UserAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::InfoPath.Include.Css Css1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Label titAddUser;
        protected global::System.Web.UI.WebControls.Label lblUserCode;
        protected global::System.Web.UI.WebControls.TextBox UserCode;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.TextBox UserName;
        protected global::System.Web.UI.WebControls.Label lblSex;
        protected global::System.Web.UI.WebControls.DropDownList Sex;
        protected global::System.Web.UI.WebControls.Label lblPosition;
        protected global::System.Web.UI.WebControls.TextBox Position;
        protected global::System.Web.UI.WebControls.Label lblDept;
        protected global::System.Web.UI.WebControls.DropDownList CorpID;
        protected global::System.Web.UI.WebControls.DropDownList BranchID;
        protected global::System.Web.UI.WebControls.DropDownList DeptID1;
        protected global::System.Web.UI.WebControls.Label lblUpLeveler;
        protected global::InfoPath.Include.UserSelect UserSelect1;
        protected global::System.Web.UI.WebControls.Label lblMobile;
        protected global::System.Web.UI.WebControls.TextBox Mobile;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.TextBox Email;
        protected global::System.Web.UI.WebControls.Label lblPhoneBuz;
        protected global::System.Web.UI.WebControls.TextBox PhoneBuz;
        protected global::System.Web.UI.WebControls.Label lblPhoneHome;
        protected global::System.Web.UI.WebControls.TextBox PhoneHome;
        protected global::System.Web.UI.WebControls.Label lblBirthDay;
        protected global::System.Web.UI.WebControls.TextBox BirthDay;
        protected global::System.Web.UI.WebControls.Label lblJionDate;
        protected global::System.Web.UI.WebControls.TextBox JionDate;
        protected global::System.Web.UI.WebControls.Label lblAccess;
        protected global::System.Web.UI.WebControls.CheckBox IsAdmin;
        protected global::System.Web.UI.WebControls.CheckBox IsBrachMNG;
        protected global::System.Web.UI.WebControls.CheckBox IsDetpMNG;
        protected global::System.Web.UI.WebControls.Label lblFile;
        protected global::System.Web.UI.WebControls.CheckBox pic;
        protected global::System.Web.UI.WebControls.CheckBox picDel;
        protected global::System.Web.UI.WebControls.CheckBox fileUpload;
        protected global::System.Web.UI.WebControls.CheckBox fileDownload;
        protected global::System.Web.UI.WebControls.CheckBox fileDel;
        protected global::System.Web.UI.WebControls.Label lblOther;
        protected global::System.Web.UI.WebControls.CheckBox chart;
        protected global::System.Web.UI.WebControls.CheckBox report;
        protected global::System.Web.UI.WebControls.CheckBox import;
        protected global::System.Web.UI.WebControls.CheckBox export;
        protected global::System.Web.UI.WebControls.CheckBox notes;
        protected global::System.Web.UI.WebControls.CheckBox search;
        protected global::System.Web.UI.WebControls.Label lblRole;
        protected global::System.Web.UI.WebControls.CheckBoxList cblRoleList;
        protected global::System.Web.UI.WebControls.Label lblApp;
        protected global::System.Web.UI.WebControls.CheckBoxList cblAppList;
        protected global::System.Web.UI.WebControls.Button btnSubmit1;
        protected global::System.Web.UI.WebControls.Button btnDelete0;
        protected global::System.Web.UI.WebControls.Button btnBack1;
    }
}
