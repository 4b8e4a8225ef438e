/*
 * Add and edit form for a corporation, with the mode and id read from the query string. Only
 * admins in session get past Page_Load. On the first load InitLang sets the captions; in edit mode
 * the title is replaced, the fields are filled from a Corporation built from the id, and the id
 * box is locked. Either submit button runs Saved, which calls SubmitData to build a Corporation
 * from the fields, write a log entry and then Add or Edit it. A message appears only when that
 * call returns a positive count.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
using InfoPath.Entity;

namespace InfoPath.Admin
{
    public partial class CorporationAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee emp = Session["Employee"] as InfoPath.Entity.Employee;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {

                // InitLang runs first so that the edit-mode title set below replaces the add title
                // it assigns.
                InitLang();
                // Mode must be exactly "edit". An absent id is null, which differs from both
                // empty-string checks, so it still reaches BindEdit.
                if (this.Page.Request.QueryString["mode"] == "edit" && this.Page.Request.QueryString["id"] != "" && this.Page.Request.QueryString["id"] != string.Empty)
                {
                    titAddCorporation.Text = Langs.GetLang("Edit", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titCorporation", (Dictionary<string, string>)Session["Langs"]);
                    BindEdit(this.Page.Request.QueryString["id"]);
                    // Disabling the key box keeps the loaded id from being typed over while
                    // editing.
                    CorporationID.Enabled = false;
                }
            }
        }
        private void BindEdit(string id)
        {
            InfoPath.Entity.Corporation cp = new InfoPath.Entity.Corporation(id);
            CorporationID.Text = cp.CorporationID;
            CorporationName.Text = cp.CorporationName;
            Description.Text = cp.Description;
            // The date is shown in the current culture's format, which SubmitData parses back with
            // Convert.ToDateTime under the same culture.
            CreateDate.Text = cp.CreateDate.ToString();
            UserSelect1.UserName = cp.Manager;
        }
        private void InitLang()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            btnSubmit.Text = Langs.GetLang("btnSubmit", lang);
            btnSubmit1.Text = Langs.GetLang("btnSubmit", lang);
            titAddCorporation.Text = Langs.GetLang("addCorporation", lang);
            lblCorporationID.Text = Langs.GetLang("CorpID", lang);
            lblCorporationName.Text = Langs.GetLang("CorporationName", lang);
            lblDescription.Text = Langs.GetLang("Description", lang);
            lblCreateDate.Text = Langs.GetLang("CreateDate", lang);
            lblManager.Text = Langs.GetLang("ManagerCorp", lang);
            btnBack.Text = Langs.GetLang("Back", lang);
            btnBack1.Text = btnBack.Text;
            btnDelete.Text = Langs.GetLang("Delete", lang);
            btnDelete0.Text = Langs.GetLang("Delete", lang);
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
            // Any mode other than exactly "add", including a missing one, takes the edit branch.
            // When SubmitData returns 0 or less, lblMsg keeps its earlier text.
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                if (this.SubmitData() > 0)
                {
                    lblMsg.Text = Langs.GetLang("Added", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titCorporation", (Dictionary<string, string>)Session["Langs"]);
                }
            }
            else
            {
                if (this.SubmitData() > 0)
                {
                    lblMsg.Text = Langs.GetLang("Edited", (Dictionary<string, string>)Session["Langs"]) +  Langs.GetLang("titCorporation", (Dictionary<string, string>)Session["Langs"]);
                }
            }
        }
        private int SubmitData()
        {
            // The corporation is rebuilt from the form fields alone, so every field is taken from
            // what the user submitted.
            InfoPath.Entity.Corporation cp = new InfoPath.Entity.Corporation(CorporationID.Text, CorporationName.Text);
            cp.Description = Description.Text;
            cp.Manager = UserSelect1.UserName;
            // Convert.ToDateTime throws FormatException on empty or unparsable text, for example a
            // cleared date box, before anything is logged or saved.
            cp.CreateDate = Convert.ToDateTime(CreateDate.Text);
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                // The log entry is written before Add, so it exists even when Add returns 0.
                // Session["Name"].ToString() throws NullReferenceException if Name is not in
                // session.
                LogDB.WriteDBLog(cp.CorporationID, "CrmWin$Add Data", this.GetType().ToString(), Session["Name"].ToString());
                return cp.Add();
            }
            else
            {
                LogDB.WriteDBLog(cp.CorporationID, "CrmWin$Edit Data", this.GetType().ToString(), Session["Name"].ToString());
                return cp.Edit();
            }
        }
        /// <summary>
        /// Both back buttons return to Corporation.aspx without saving.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Corporation.aspx");
        }
        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("Corporation.aspx");
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
        }
    }
}
