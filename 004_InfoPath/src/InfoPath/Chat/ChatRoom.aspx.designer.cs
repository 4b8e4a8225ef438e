namespace InfoPath.Chat
{
    public partial class ChatRoom
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea msg;

        protected global::System.Web.UI.WebControls.CheckBox DeptPublic;

        protected global::System.Web.UI.WebControls.CheckBox BranchPublic;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
