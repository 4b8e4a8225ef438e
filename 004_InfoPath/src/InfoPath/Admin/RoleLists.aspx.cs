/*
 * Edits the access level of one role's link to one menu tree item, identified by the RoleID and
 * TableID query string values. On the first request Page_Load sets the captions, builds the nine
 * access-level choices and then selects the stored level, which is why BindList must run before
 * BindEdit. Both ID boxes are locked, so only the level can change. SubmitData saves it through
 * RoleList.Edit, and Saved shows the Edited message on a positive result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace InfoPath.Admin
{
    public class RoleLists : System.Web.UI.Page
    {
        #region ui
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Button btnSubmit;
        protected Button btnBack;
        protected Label lblMsg;
        protected Label RoleList;
        protected Label lblRoleID;
        protected TextBox RoleID;
        protected Label lblTableID;
        protected TextBox TableID;
        protected Label lblRoleList;
        protected RadioButtonList cblRoleList;
        protected Button btnSubmit1;
        protected Button btnBack0;
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            #region authority
            // Non-admins and requests without a session employee are sent to the inside home page.
            InfoPath.Entity.Employee emp = Session["Employee"] as InfoPath.Entity.Employee;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            #endregion
            if (!IsPostBack)
            {
                InitLang();
                BindList();
                BindEdit(this.Page.Request.QueryString["RoleID"], this.Page.Request.QueryString["TableID"]);
                // Both keys are display-only; the TableID box holds the tree item's name, not its
                // id.
                RoleID.Enabled = false;
                TableID.Enabled = false;
            }
        }

        private void InitLang()
        {
            Dictionary<String, String> Lang = (Dictionary<String, String>)Session["Langs"];
            btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Lang);
            btnSubmit1.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Lang);
            RoleList.Text = CrmWinWebLib.Constants.Langs.GetLang("RoleList", Lang);
            lblRoleID.Text = CrmWinWebLib.Constants.Langs.GetLang("RoleID", Lang);
            lblTableID.Text = CrmWinWebLib.Constants.Langs.GetLang("TableID", Lang);
            lblRoleList.Text = CrmWinWebLib.Constants.Langs.GetLang("RoleList", Lang);
            btnBack.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Lang);
            btnBack0.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Lang);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Saved();
        }

        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            Saved();
        }
        private void Saved()
        {
            // A result of zero or less leaves the message unchanged.
            if (SubmitData() > 0)
            {
                lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Edited", (Dictionary<String, String>)Session["Langs"]) + CrmWinWebLib.Constants.Langs.GetLang("RoleList", (Dictionary<String, String>)Session["Langs"]);
            }
        }

        /// <summary>
        /// 数据提交保存
        /// </summary>
        /// <returns>数据提交结果</returns>
        private int SubmitData()
        {
            InfoPath.Entity.RoleList roleList = new Entity.RoleList();
            roleList.RoleID = RoleID.Text;
            // TableID is read from the query string and not from the text box, because BindEdit
            // put the item's name in the box.
            roleList.TableID = this.Page.Request.QueryString["TableID"];
            // An access level must be selected: with none, SelectedValue is an empty string and
            // Convert.ToInt32 throws a FormatException.
            roleList.AccessLevel = Convert.ToInt32(cblRoleList.SelectedValue);

            return roleList.Edit();
        }

        private void BindList()
        {
            // Adds levels 0 to 8, each valued by its number and captioned from the language keys
            // AccessLevel0 to AccessLevel8.
            for (int i = 0; i < 9; i++)
            {
                ListItem item = new ListItem(CrmWinWebLib.Constants.Langs.GetLang("AccessLevel" + i.ToString(), (Dictionary<String, String>)Session["Langs"]), i.ToString());
                cblRoleList.Items.Add(item);
            }
        }

        /// <summary>
        /// 绑定角色
        /// </summary>
        /// <param name="id">编码</param>
        private void BindEdit(string id, string tID)
        {
            InfoPath.Entity.RoleList roleList = new Entity.RoleList(id, tID);
            // Looks up the AD_TreeItem name for the stored id so the box shows a readable label.
            TableID.Text = CrmWinWebLib.DAO.PageDBUtil.GetNameByID(roleList.TableID, "id", "name", "AD_TreeItem").ToString();
            RoleID.Text = roleList.RoleID;
            // Selects the choice whose value equals the stored level; a level outside 0 to 8
            // leaves none selected.
            for (int iLoop = 0; iLoop < cblRoleList.Items.Count; iLoop++)
            {
                if (roleList.AccessLevel == Convert.ToInt32(cblRoleList.Items[iLoop].Value))
                {
                    cblRoleList.Items[iLoop].Selected = true;
                }
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Returns to the edit page of the role, passing this page's RoleID query value as its
            // id.
            Response.Redirect("RoleAdd.aspx?mode=edit&id=" + this.Page.Request.QueryString["RoleID"]);
        }
    
    }
}
