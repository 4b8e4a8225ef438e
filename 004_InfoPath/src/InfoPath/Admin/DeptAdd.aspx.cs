/*
 * Admin page that adds a new department record or edits an existing one, chosen by the "mode" and
 * "id" query-string values. On first load it checks that the session holds an admin Employee, sets
 * the captions from the session's language dictionary, and fills the company list. In edit mode it
 * then loads the department into the form. Changing the company or branch rebinds the dependent
 * branch and parent-department lists from the database. Both submit buttons funnel into Saved,
 * which calls SubmitData to build a Dept entity, write a log entry and call Add or Edit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Data.OleDb;

using InfoPath.Include;

using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.JS;

using InfoPath.Utils;

using InfoPath.Entity;
using CrmWinWebLib.Constants;

namespace InfoPath.Admin
{
    public class DeptAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Two copies of the submit, delete and back buttons exist; each pair is wired to handlers
        /// that do the same thing.
        /// </summary>
        protected HtmlForm form1;
        protected Css Css1;
        protected Button btnSubmit;
        protected Button btnDelete;
        protected Button btnBack;
        protected Label lblMsg;
        protected Label titAddDept;
        protected Label lblDeptID;
        protected TextBox DeptID;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label lblDeptName;
        protected TextBox DeptName;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label lblDescription;
        protected TextBox Description;
        protected Label lblCreateDate;
        protected TextBox CreateDate;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected Label lblCorpID;
        protected DropDownList ddlCorpID;
        protected Label lblBranchID;
        protected DropDownList ddlBranchID;
        protected ImageButton imbBranchID;
        protected Label lblDeptFatherID;
        protected DropDownList ddlDeptFatherID;
        protected Label lblManager;
        /// <summary>
        /// Manager picker; its UserName is written when loading a department and read back into
        /// Dept.Manager on save.
        /// </summary>
        protected UserSelect UserSelect1;
        protected Button btnSubmit1;
        protected Button btnDelete0;
        protected Button btnBack1;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            #region UserLogin and Right checking
            // A missing or non-admin session employee is sent to the inside home page;
            // Response.Redirect(string) ends the response, so nothing below runs for such users.
            Employee emp = Session["Employee"] as Employee;
            if (emp == null || ! emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            #endregion
            // Only on the first request; on postbacks the controls keep their values through view
            // state, so rebinding here would overwrite the user's edits.
            if (!IsPostBack)
            {              

                //初始化页面上的语言
                InitLang();

                //绑定DropDownList的list
                BindList();
                //如果是修改，则绑定其数据
                if (this.Page.Request.QueryString["mode"] == "edit" && this.Page.Request.QueryString["id"] != "" && this.Page.Request.QueryString["id"] != string.Empty)
                {
                    // The title is set after InitLang so that the "Edit" caption replaces the
                    // default "addDept" caption.
                    this.titAddDept.Text= Langs.GetLang("Edit", (Dictionary<string, string>)Session["Langs"]) 
                        + Langs.GetLang("titDept", (Dictionary<string, string>)Session["Langs"]);
                    BindEdit(this.Page.Request.QueryString["id"]);
                    this.DeptID.Enabled = false;// 修改操作不能修改ID
                }
            }
        }
        
        /// <summary>
        /// The branch and parent lists are not bound from the company here; each gets one item
        /// built from the stored ID and its name looked up in AD_Branch or AD_Dept. They only fill
        /// out when the company or branch is changed. The stored CorpID must exist in ddlCorpID,
        /// because FindByValue returns null otherwise.
        /// </summary>
        private void BindEdit(string id)
        {
            InfoPath.Entity.Dept dq=new InfoPath.Entity.Dept(id);
            DeptID.Text = dq.DeptID;
            DeptName.Text = dq.DeptName;
            Description.Text = dq.Description;
            CreateDate.Text = dq.CreateDate.ToString();

            ddlCorpID.Items.FindByValue(dq.CorpID).Selected = true;
            this.UserSelect1.UserName = dq.Manager;
            ListItem li1 = new ListItem(PageDBUtil.GetNameByID(dq.BranchID1, "BranchID", "BranchName", "AD_Branch").ToString(), dq.BranchID1);
            ddlBranchID.Items.Add(li1);
            ddlBranchID.Items.FindByValue(dq.BranchID1).Selected = true;

            ListItem li2 = new ListItem(PageDBUtil.GetNameByID(dq.DeptFatherID, "DeptID", "DeptName", "AD_Dept").ToString(), dq.DeptFatherID);
            ddlDeptFatherID.Items.Add(li2);
            ddlDeptFatherID.Items.FindByValue(dq.DeptFatherID).Selected = true;
        }
        private void InitLang()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            this.btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
            this.btnSubmit1.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
            this.titAddDept.Text = CrmWinWebLib.Constants.Langs.GetLang("addDept", Langs);
            this.lblDeptID.Text = CrmWinWebLib.Constants.Langs.GetLang("DeptID", Langs);
            this.lblDeptName.Text = CrmWinWebLib.Constants.Langs.GetLang("DeptName", Langs);
            this.lblDescription.Text = CrmWinWebLib.Constants.Langs.GetLang("Description", Langs);
            this.lblCreateDate.Text = CrmWinWebLib.Constants.Langs.GetLang("CreateDate", Langs);
            this.lblCorpID.Text = CrmWinWebLib.Constants.Langs.GetLang("CorpID", Langs);
            this.lblBranchID.Text = CrmWinWebLib.Constants.Langs.GetLang("BranchID", Langs);
            this.lblDeptFatherID.Text = CrmWinWebLib.Constants.Langs.GetLang("DeptFatherID", Langs);
            this.lblManager.Text = CrmWinWebLib.Constants.Langs.GetLang("IsDetpMNG", Langs);
            this.btnBack.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Langs);
            this.btnBack1.Text = this.btnBack.Text;
            this.btnDelete.Text=CrmWinWebLib.Constants.Langs.GetLang("Delete",Langs);
            this.btnDelete0.Text = CrmWinWebLib.Constants.Langs.GetLang("Delete", Langs);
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
        /// Any mode other than "add" is treated as an edit. The message is set only when SubmitData
        /// returns a positive count, so a failed date parse or a zero-row write leaves lblMsg
        /// unchanged.
        /// </summary>
        private void Saved()
        {
            if (this.Page.Request.QueryString["mode"] == "add")//添加信息
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Added", (Dictionary<string, string>)Session["Langs"]) 
                        + CrmWinWebLib.Constants.Langs.GetLang("titDept", (Dictionary<string, string>)Session["Langs"]);
                }
            }
            else//修改信息
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Edited", (Dictionary<string, string>)Session["Langs"])
                        + CrmWinWebLib.Constants.Langs.GetLang("titDept", (Dictionary<string, string>)Session["Langs"]);
                }
            }
        }



        private int SubmitData()
        {
           
            // The key fields go through the constructor, and the rest are set as properties.
            InfoPath.Entity.Dept d = new InfoPath.Entity.Dept(DeptID.Text, ddlCorpID.SelectedValue, ddlBranchID.SelectedValue, ddlDeptFatherID.SelectedValue);
            d.DeptName = DeptName.Text;
            d.Description = Description.Text;
            d.Manager = this.UserSelect1.UserName;
            DateTime createDate;
            // An unparsable date, e.g. "abc", makes TryParse false, so 0 is returned before any
            // log entry or database write.
            if (!DateTime.TryParse(CreateDate.Text, out createDate))
            {
                return 0;
            }
            d.CreateDate = createDate;
            if (this.Page.Request.QueryString["mode"] == "add")//添加信息
            {
                // The log entry is written before Add or Edit runs, so it is recorded whatever
                // that call returns; Session["Name"] must be set or ToString throws.
                LogDB.WriteDBLog(d.DeptID, "CrmWin$Add Data", this.GetType().ToString(), Session["Name"].ToString());
                return d.Add();
            }
            else//修改信息
            {
                LogDB.WriteDBLog(d.DeptID, "CrmWin$Edit Data", this.GetType().ToString(), Session["Name"].ToString());
                return d.Edit();
                
            }
        }

        private void BindList()
        {
            // The company list is the root of the cascade; branch and parent lists are derived
            // from its selection.
            CrmWinWebLib.DAO.BindList.BindDropDownList("CorporationID", "CorporationName", "select CorporationID,CorporationName from [AD_Corporation]",
                this.ddlCorpID);
            

        }

        protected void ddlCorpID_TextChanged(object sender, EventArgs e)
        {
            //只有在绑定了公司ID后才能绑定本部门ID、上级部门ID
            BindBranchID(ddlCorpID.SelectedValue);
            // The order matters: the branch list is rebound first, so the parent list is built
            // from the branch selected after that rebind, not from the old one.
            BindDeptFatherID(ddlBranchID.SelectedValue);
        }
        /// <summary>
        /// 根据公司ID绑定本部门ID
        /// </summary>
        /// <param name="corpID"></param>
        private void BindBranchID(string corpID)
        {
            if (corpID != "" && corpID != string.Empty)
            {
                // Single quotes in the ID are doubled so the value stays inside the SQL string
                // literal, e.g. O'K becomes O''K.
                CrmWinWebLib.DAO.BindList.BindDropDownList("BranchID", "BranchName", "select BranchID,BranchName from [AD_Branch] where CorpID='" + corpID.Replace("'", "''") + "'", this.ddlBranchID);
                //如果不添加没有上级部门的选项，表中该字段不能为null，如果用string.Empty查询不到，
                ListItem li1 = new ListItem("---None---", "无");
                // Appended after binding, so the placeholder is always the last entry and its
                // value "无" is what gets saved when it is chosen.
                ddlBranchID.Items.Add(li1);
            }
        }

        /// <summary>
        /// 根据本部门ID绑定上级部门列表
        /// </summary>
        /// <param name="branchID"></param>
        private void BindDeptFatherID(string branchID)
        {
            // An empty branch ID leaves the parent list as it was instead of clearing it.
            if (branchID!=""&&branchID!=string.Empty)
            {
                string strsql = "select DeptID,DeptName from [AD_Dept] where BranchID1='" + branchID.Replace("'", "''") + "'";
                CrmWinWebLib.DAO.BindList.BindDropDownList("DeptID", "DeptName", strsql, this.ddlDeptFatherID);
                ListItem li1 = new ListItem("---None---", "无");
                ddlDeptFatherID.Items.Add(li1);
            }
        }

        //绑定部门下拉列表框
        protected void ddlBranchID_TextChanged(object sender, EventArgs e)
        {
            // Only the parent list depends on the branch; the company and branch lists are left as
            // they are.
            BindDeptFatherID(ddlBranchID.SelectedValue);
        }

        /// <summary>
        /// 新建部门时没有先建公司的问题
        /// </summary>
        protected void imbBranchID_Click(object sender, ImageClickEventArgs e)
        {
            // Rebinds the branch list for the current company without touching the
            // parent-department list.
            BindBranchID(this.ddlCorpID.SelectedValue);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Both back buttons return to the department list page without saving.
            Response.Redirect("Dept.aspx");
        }

        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("Dept.aspx");
        }

        protected void btnDelete0_Click(object sender, EventArgs e)
        {

        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {

        }
}
}
