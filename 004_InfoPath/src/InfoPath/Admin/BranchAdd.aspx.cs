/*
 * Provides the add and edit form for a branch, available to admins only. On the first request it
 * sets the labels, fills the corporation dropdown, and in edit mode fills the form from the branch
 * with the query id and locks BranchID. Both submit buttons go through Saved, and SubmitData
 * chooses Add or Edit from the "mode" query value and writes a log entry first. BindList must run
 * before BindEdit, because BindEdit selects among the dropdown items that BindList creates.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using CrmWinWebLib.Constants;


namespace InfoPath.Admin
{
    public partial class BranchAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //权限控制
            Entity.Employee emp = Session["Employee"] as Entity.Employee;
            // A non-admin is redirected before any form setup, and the redirect ends the response.
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {
                InitLang();
                BindList();
                // Edit mode needs mode=edit and an id that is not an empty string. Any other
                // request keeps the add layout.
                if (this.Page.Request.QueryString["mode"] == "edit" && (this.Page.Request.QueryString["id"] != "" && this.Page.Request.QueryString["id"] != string.Empty))
                {
                    // This replaces the "addBranch" title that InitLang set just before, so
                    // InitLang must run first.
                    titAddBranch.Text = Langs.GetLang("Edit", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titBranch", (Dictionary<string, string>)Session["Langs"]);
                    //数据绑定
                    BindEdit(this.Page.Request.QueryString["id"]);
                    // BranchID is disabled while editing, so the key the edit is saved under
                    // cannot be changed.
                    BranchID.Enabled = false;
                }
            }
        }
        private void BindEdit(string id)
        {
            Entity.Branch branch = new InfoPath.Entity.Branch(id);
            BranchID.Text = branch.BranchID;
            BranchName.Text = branch.BranchName;
            Description.Text = branch.Description;
            CreateDate.Text = branch.CreateDate.ToString();
            UserSelect1.UserName = branch.Manager;
            // Selects the dropdown item whose value equals the branch's CorpID. If none matches,
            // the default selection is left as it is.
            for (int i = 0; i < ddlCorpID.Items.Count; i++)
            {
                if (ddlCorpID.Items[i].Value == branch.CorpID)
                {
                    ddlCorpID.Items[i].Selected = true;
                }
            }
        }
        

        #region InitLang
        private void InitLang()
        {
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            btnSubmit.Text = Langs.GetLang("btnSubmit", langs);
            btnSubmit1.Text = Langs.GetLang("btnSubmit", langs);
            titAddBranch.Text = Langs.GetLang("addBranch", langs);
            lblBranchID.Text = Langs.GetLang("BranchID", langs);
            lblBranchName.Text = Langs.GetLang("BranchName", langs);
            lblDescription.Text = Langs.GetLang("Description", langs);
            lblCreateDate.Text = Langs.GetLang("CreateDate", langs);
            lblCorpID.Text = Langs.GetLang("titCorporation", langs);
            btnBack.Text = Langs.GetLang("Back", langs);
            lblManager.Text = Langs.GetLang("IsBrachMNG", langs);
            btnDelete.Text = Langs.GetLang("Delete", langs);
            btnDelete0.Text = Langs.GetLang("Delete", langs);
            // The second back button copies the localized text instead of looking it up again.
            btnBack1.Text = btnBack.Text;
        }
        #endregion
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
            // Only "add" takes the add path. Any other mode value, including a missing one, takes
            // the edit path. SubmitData checks the mode again to choose Add or Edit.
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                // The confirmation is set only when the save reports more than zero rows.
                // Otherwise lblMsg keeps its earlier text.
                if (SubmitData() > 0)
                {
                    lblMsg.Text = Langs.GetLang("Added", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titBranch", (Dictionary<string, string>)Session["Langs"]);
                }
            }
            else
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = Langs.GetLang("Edited", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titBranch", (Dictionary<string, string>)Session["Langs"]);
                }
            }
        }
        private int SubmitData()
        {
            // The branch is built from the typed BranchID and the corporation value selected in
            // the dropdown.
            Entity.Branch Branch = new InfoPath.Entity.Branch(BranchID.Text, ddlCorpID.SelectedValue);
            Branch.BranchName = BranchName.Text;
            Branch.Description = Description.Text;
            Branch.Manager = UserSelect1.UserName;
            // Convert.ToDateTime throws a FormatException for empty or unparsable text. Nothing
            // catches it here, so the save is aborted.
            Branch.CreateDate =Convert.ToDateTime(CreateDate.Text);
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                // The log entry is written before Add runs, so it exists even when the add returns
                // 0. Session["Name"] must be set, or ToString throws.
                CrmWinWebLib.DAO.LogDB.WriteDBLog(Branch.BranchID, "CrmWin$Add Data", this.GetType().ToString(), Session["Name"].ToString());
                return Branch.Add();
            }
            else
            {
                CrmWinWebLib.DAO.LogDB.WriteDBLog(Branch.BranchID, "CrmWin$Edit Data", this.GetType().ToString(), Session["Name"].ToString());
                return Branch.Edit();
            }
        }
        private void BindList()
        {
            // The dropdown shows CorporationName and uses CorporationID as each item's value,
            // which is what BindEdit and SubmitData compare and read.
            CrmWinWebLib.DAO.BindList.BindDropDownList("CorporationID", "CorporationName", "select CorporationID,CorporationName from [AD_Corporation]", ddlCorpID);
        }
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Branch.aspx");
        }

        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("Branch.aspx");
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
        }

        protected void btnDelete0_Click(object sender, EventArgs e)
        {

        }
    }
    
}
