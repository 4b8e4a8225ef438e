/*
 * Lets an administrator create or edit an application record and choose which menu tree items it
 * links to. Page_Load sends non-admins to the inside home page. On the first request it sets the
 * captions, loads the menu checklist and, in edit mode, fills the form from the stored record. The
 * query string mode value decides in both Saved and SubmitData whether saving adds or edits.
 * SubmitData builds the entity with one role-list record per ticked menu item, logs the action,
 * then calls Add or Edit, and Saved reports the result. The checklist must be filled before edit
 * data is bound, since binding only ticks items already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Constants;
using Entity = InfoPath.Entity;
using Constants = CrmWinWebLib.Constants;
namespace InfoPath.Admin
{
    public class ApplicationAdd : System.Web.UI.Page
    {
        #region ui
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Button btnSubmit;
        protected Button btnDelete;
        protected Button btnBack;
        protected Label lblMsg;
        protected Label titAddApplication;
        protected Label lblApplicationID;
        protected TextBox ApplicationID;
        protected Label lblCreateDate;
        protected TextBox CreateDate;
        protected Label lblApplicationName;
        protected TextBox ApplicationName;
        protected Label lblDescription;
        protected TextBox Description;
        protected Label lblLinkMenu;
        protected CheckBox CheckBox1;
        protected CheckBoxList ckbMenu;
        protected Button btnSubmit1;
        protected Button btnDelete0;
        protected Button btnBack1;
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            #region authority
            // A missing session employee and a non-admin employee are both redirected;
            // Response.Redirect with one argument ends the response, so the rest of the handler
            // does not run.
            InfoPath.Entity.Employee emp = Session["Employee"] as InfoPath.Entity.Employee;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            #endregion
            // Setup runs only on the first request, so on postbacks the form and the ticked items
            // are not rebuilt and the user's changes are kept.
            if (!IsPostBack)
            {
                InitLang();
                BindList();
                // Edit mode needs mode=edit and an id; the title then joins the Edit and
                // titApplication captions, replacing the add caption that InitLang has just set.
                if ((this.Page.Request.QueryString["mode"] == "edit") && (this.Page.Request.QueryString["id"] != "") && (this.Page.Request.QueryString["id"] != string.Empty))
                {
                    titAddApplication.Text = Constants.Langs.GetLang("Edit", (Dictionary<String, String>)Session["Langs"]) + Constants.Langs.GetLang("titApplication", (Dictionary<String, String>)Session["Langs"]);
                    BindEdit(this.Page.Request.QueryString["id"]);
                    // The application ID is locked in edit mode because SubmitData uses it both as
                    // the key of the record to update and as the RoleID of every link record.
                    ApplicationID.Enabled = false;

                }
            }
        }
        /// <summary>
        /// Fills the form from the stored application with the given id and ticks the menu items it
        /// is linked to.
        /// </summary>
        private void BindEdit(string id)
        {
            InfoPath.Entity.Application app = new Entity.Application(id);
            ApplicationID.Text = app.ApplicationID;
            ApplicationName.Text = app.ApplicationName;
            Description.Text = app.Description;
            CreateDate.Text = app.CreateDate.ToString();
            // Once BindTree has run, RoleLS is read as the list of this application's linked menu
            // records.
            app.BindTree(id);
            // An item is ticked when its value matches the TableID of any record in RoleLS, and no
            // item is unticked here; for example, items valued 1, 2 and 3 with records for
            // TableIDs 2 and 3 leave items 2 and 3 ticked.
            for (int i = 0; i < ckbMenu.Items.Count; i++)
            {
                for (int j = 0; j < app.RoleLS.Count; j++)
                {
                    if (ckbMenu.Items[i].Value == app.RoleLS[j].TableID)
                        ckbMenu.Items[i].Selected = true;

                }
            }

        }

        /// <summary>
        /// Sets captions from the session language dictionary; each pair of submit, back and delete
        /// buttons gets the same text.
        /// </summary>
        private void InitLang()
        {
            Dictionary<String, String> Lang = (Dictionary<String, String>)Session["Langs"];
            btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Lang);
            btnSubmit1.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Lang);
            titAddApplication.Text = Constants.Langs.GetLang("titAddApplication", Lang);
            lblApplicationID.Text = Constants.Langs.GetLang("lblApplicationID", Lang);
            lblApplicationName.Text = Constants.Langs.GetLang("lblApplicationName", Lang);
            lblDescription.Text = Constants.Langs.GetLang("Description", Lang);
            lblCreateDate.Text = Constants.Langs.GetLang("CreateDate", Lang);
            lblLinkMenu.Text = Constants.Langs.GetLang("lblLinkMenu", Lang);
            btnBack.Text = Constants.Langs.GetLang("Back", Lang);
            btnBack1.Text = btnBack.Text;
            btnDelete.Text = Constants.Langs.GetLang("Delete", Lang);
            btnDelete0.Text = Constants.Langs.GetLang("Delete", Lang);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Saved();

        }
        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            Saved();

        }
        /// <summary>
        /// Shared by both submit buttons: mode=add shows the Added message, and any other mode,
        /// including none, shows Edited. A result of zero or less leaves lblMsg unchanged.
        /// </summary>
        private void Saved()
        {
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = Constants.Langs.GetLang("Added", (Dictionary<String, String>)Session["Langs"]) + Constants.Langs.GetLang("titApplication", (Dictionary<String, String>)Session["Langs"]);
                }
            }
            else
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = Constants.Langs.GetLang("Edited", (Dictionary<String, String>)Session["Langs"]) + Constants.Langs.GetLang("titApplication", (Dictionary<String, String>)Session["Langs"]);
                }
            }
        }
        /// <summary>
        /// 数据提交保存
        /// </summary>
        /// <returns>数据提交结果</returns>
        private int SubmitData()
        {
            // A new entity is built from the form on each submit, so the links saved are exactly
            // the items ticked at that moment.
            Entity.Application app = new Entity.Application(ApplicationID.Text, ApplicationName.Text);

            app.Description = Description.Text;
            // Each ticked item yields one RoleList record whose RoleID is the application ID and
            // whose TableID is the item value, which is the AD_TreeItem id.
            for (int i = 0; i < ckbMenu.Items.Count; i++)
            {
                if (ckbMenu.Items[i].Selected)
                {
                    Entity.RoleList record = new Entity.RoleList();
                    record.RoleID = ApplicationID.Text;
                    record.TableID = ckbMenu.Items[i].Value;
                    app.RoleLS.Add(record);
                }

            }
            // The log entry is written before Add or Edit runs, so it is recorded even when the
            // save returns zero; Session Name must be set or ToString throws.
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                LogDB.WriteDBLog(app.ApplicationID, "CrmWin$Add Data", this.GetType().ToString(), Session["Name"].ToString());
                return app.Add();
            }
            else
            {
                LogDB.WriteDBLog(app.ApplicationID, "CrmWin$Edit Data", this.GetType().ToString(), Session["Name"].ToString());
                return app.Edit();
            }
        }
        /// <summary>
        /// Loads every AD_TreeItem row with id as the item value and name as its text; BindEdit and
        /// SubmitData both rely on the value being the id.
        /// </summary>
        private void BindList()
        {
            CrmWinWebLib.DAO.BindList.BindCheckBoxList("id", "name", "select id,name from [AD_TreeItem]", ckbMenu);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Application.aspx");
        }
        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("Application.aspx");
        }
   
        protected void btnDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inverts each item instead of matching the checkbox state: with A ticked and B not, A
        /// becomes unticked and B ticked.
        /// </summary>
        protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            int count = ckbMenu.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (!ckbMenu.Items[i].Selected)
                    ckbMenu.Items[i].Selected = true;
                else
                    ckbMenu.Items[i].Selected = false;
            }
        }
    }
}
