/*
 * Admin-only page that creates or edits one employee account. On the first load it localizes the
 * labels and fills the corporation, branch, department, role and application lists; in edit mode
 * it then copies the stored employee into the form. The corporation, branch and department lists
 * cascade, and each is rebuilt from the selected value of the list above it, both on load and when
 * the user changes a selection. Both submit buttons go through Saved, which calls SubmitData to
 * gather the form into an Employee with its role and application entries and then calls Add or
 * Edit depending on the mode query parameter.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using CrmWinWebLib.DAO;
using InfoPath.Entity;
using CrmWinWebLib.Constants;
using InfoPath;
namespace InfoPath.Admin
{
    public partial class UserAdd :Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee eMP = Session["Employee"] as InfoPath.Entity.Employee;
            // A missing session employee or a non-admin is sent home. Response.Redirect(url) ends
            // the response, so the rest of Page_Load does not run for them.
            if (eMP == null || !eMP.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");

            }
            // Binding only on the first request keeps the user's selections and typed values
            // across postbacks, because rebinding would reset them.
            if (!IsPostBack)
            {
                InitLang();
                BindList();
                // Edit mode is chosen only when mode equals "edit". The record is then loaded by
                // the name parameter, and the code and name boxes are locked, since SubmitData
                // builds the Employee from these two fields and keys its role and application rows
                // on the name.
                if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["name"] != string.Empty)
                {
                    // The title becomes the localized "Edit" text followed by the user title,
                    // replacing the add title that InitLang set just before.
                    titAddUser.Text = Langs.GetLang("Edit", Session["Langs"] as Dictionary<string, string>) + Langs.GetLang("titUser", Session["Langs"] as Dictionary<string, string>);
                    BindEdit(Page.Request.QueryString["name"]);
                    UserCode.Enabled = false;
                    UserName.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 编辑前取得相关信息
        /// </summary>
        private void BindEdit(string name)
        {
            try
            {
                // Loads the employee by user name and fills every control from it. Any exception,
                // including the one raised when FindByValue returns null because a stored value
                // has no matching item, goes to the catch and leaves the remaining controls
                // unfilled.
                Employee e = new Employee(name);
                UserCode.Text = e.UserCode;
                UserName.Text = e.Name;
                Sex.Items.FindByValue(e.Sex).Selected = true;
                Position.Text = e.Position.ToString();
                Mobile.Text = e.Mobile.ToString();
                Email.Text = e.Email.ToString();
                PhoneBuz.Text = e.PhoneBuz.ToString();
                PhoneHome.Text = e.PhoneHome.ToString();
                BirthDay.Text = e.BirthDay.ToString();
                JionDate.Text = e.JionDate.ToString();
                UserSelect1.UserName = e.Manager;
                // The corporation must be selected before BindBranchID so the branch list is built
                // for that corporation. The branch is likewise selected before BindDeptFatherID
                // builds the department list.
                CorpID.Items.FindByValue(e.CorpID.ToString()).Selected = true;
                BindBranchID(CorpID.SelectedValue);
                // An empty branch or department value skips the selection, so the list keeps its
                // default first item.
                if (e.BranchID.ToString() != "")
                    BranchID.Items.FindByValue(e.BranchID.ToString()).Selected = true;
                BindDeptFatherID(BranchID.SelectedValue);
                if (e.DeptID.ToString() != "")
                    DeptID1.Items.FindByValue(e.DeptID.ToString()).Selected = true;
                // Flags are set only when true, because on a first load every box starts
                // unchecked.
                if (e.IsAdmin)
                    IsAdmin.Checked = true;
                if (e.IsBrachMNG)
                    IsBrachMNG.Checked = true;
                if (e.IsDetpMNG)
                    IsDetpMNG.Checked = true;
                if (e.chart)
                    chart.Checked = true;
                if (e.report)
                    report.Checked = true;
                if (e.search)
                    search.Checked = true;
                if (e.pic)
                    pic.Checked = true;
                if (e.picDel)
                    picDel.Checked = true;
                if (e.fileUpload)
                    fileUpload.Checked = true;
                if (e.fileDownload)
                    fileDownload.Checked = true;
                if (e.fileDel)
                    fileDel.Checked = true;
                if (e.import)
                    import.Checked = true;
                if (e.export)
                    export.Checked = true;
                if (e.notes)
                    notes.Checked = true;
                // The role and application lists are read only after these two calls with the same
                // name.
                e.BindEmpTree(name);
                e.BindAppTree(name);
                // Checks every role box whose value matches a RoleID in the employee's role list.
                // For example, with boxes R1, R2 and R3 and roles R1 and R3, boxes one and three
                // end up checked; no box is ever unchecked here.
                for (int i = 0; i < cblRoleList.Items.Count; i++)
                {
                    for (int j = 0; j < e.RoleEmpLS.Count; j++)
                    {
                        if (cblRoleList.Items[i].Value == e.RoleEmpLS[j].RoleID)
                        {
                            cblRoleList.Items[i].Selected = true;
                        }
                    }
                }
                // Uses the same matching for applications, comparing each box value with every
                // AppID.
                for (int i = 0; i < cblAppList.Items.Count; i++)
                {
                    for (int j = 0; j < e.RoleAppsLS.Count; j++)
                    {
                        if (cblAppList.Items[i].Value == e.RoleAppsLS[j].AppID)
                        {
                            cblAppList.Items[i].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the database log under this page's source name and are not
                // shown to the user.
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.UserAdd", "");
            }

        }
        /// <summary>
        /// 字体化
        /// </summary>
        private void InitLang()
        {
            // Every caption comes from the per-session language dictionary through Langs.GetLang,
            // keyed by a resource name. The top and bottom copies of the submit, back and delete
            // buttons get the same text.
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            btnSubmit.Text = Langs.GetLang("btnSubmit", langs);
            btnSubmit1.Text = Langs.GetLang("btnSubmit", langs);
            titAddUser.Text = Langs.GetLang("titAddUser", langs);
            lblUserCode.Text = Langs.GetLang("UserCode", langs); ;
            lblUserName.Text = Langs.GetLang("UserName", langs);
            lblSex.Text = Langs.GetLang("Sex", langs);
            lblPosition.Text = Langs.GetLang("UserPosition", langs);
            lblDept.Text = Langs.GetLang("titDept", langs);
            lblMobile.Text = Langs.GetLang("Mobile", langs);
            lblEmail.Text = Langs.GetLang("Email", langs);
            lblPhoneBuz.Text = Langs.GetLang("PhoneBuz", langs);
            lblPhoneHome.Text = Langs.GetLang("PhoneHome", langs);
            lblBirthDay.Text = Langs.GetLang("BirthDay", langs);
            lblJionDate.Text = Langs.GetLang("JionDate", langs);
            lblAccess.Text = Langs.GetLang("AccessLevel", langs);
            IsAdmin.Text = Langs.GetLang("IsAdmin", langs);
            IsBrachMNG.Text = Langs.GetLang("IsBrachMNG", langs);
            IsDetpMNG.Text = Langs.GetLang("IsDetpMNG", langs);
            pic.Text = Langs.GetLang("pic", langs);
            picDel.Text = Langs.GetLang("picDel", langs);
            fileUpload.Text = Langs.GetLang("Upload", langs);
            fileDownload.Text = Langs.GetLang("Download", langs);
            fileDel.Text = Langs.GetLang("fileDel", langs);
            chart.Text = Langs.GetLang("chart", langs);
            report.Text = Langs.GetLang("report", langs);
            import.Text = Langs.GetLang("import", langs);
            export.Text = Langs.GetLang("export", langs);
            notes.Text = Langs.GetLang("notes", langs);
            search.Text = Langs.GetLang("btnSearch", langs);
            lblRole.Text = Langs.GetLang("admRole", langs);
            // Joins two entries: the application title followed by the access-level text.
            lblApp.Text = Langs.GetLang("titApplication", langs) + Langs.GetLang("AccessLevel", langs);
            lblOther.Text = Langs.GetLang("admOther", langs);
            lblFile.Text = Langs.GetLang("File", langs);
            // This later assignment sets the final lblAccess text to the RoleList entry.
            lblAccess.Text = Langs.GetLang("RoleList", langs);
            btnBack.Text = Langs.GetLang("Back", langs);
            btnBack1.Text = btnBack.Text;
            btnDelete.Text = Langs.GetLang("Delete", langs);
            btnDelete0.Text = Langs.GetLang("Delete", langs);
        }
        /// <summary>
        /// 提交用户信息
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Saved();
        }

        /// <summary>
        /// Shares Saved with the other submit button, so both buttons behave identically.
        /// </summary>
        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            Saved();
        }

        private void Saved()
        {
            // Only mode "add" counts as adding. Any other value, including a missing parameter,
            // takes the edit path, and SubmitData makes the same test, so the message and the save
            // stay in step.
            if (Page.Request.QueryString["mode"] == "add")
            {
                // A result above zero counts as success. Zero, which is also returned when the
                // user limit is hit, leaves lblMsg unchanged.
                if (SubmitData() > 0)
                {
                    lblMsg.Text = Langs.GetLang("Added", Session["Langs"] as Dictionary<string, string>) + Langs.GetLang("titUser", Session["Langs"] as Dictionary<string, string>);
                }
            }
            else
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = Langs.GetLang("Edited", Session["Langs"] as Dictionary<string, string>) + Langs.GetLang("titUser", Session["Langs"] as Dictionary<string, string>);
                }

            }

        }
        /// <summary>
        /// 添加用户初始数据
        /// </summary>
        private int SubmitData()
        {
            // This check runs before any field is read and applies to edits as well as adds. When
            // Employee.getMAX() returns 3 or more, a script message is shown and 0 is returned, so
            // Saved shows no success text.
            if(Employee.getMAX()>=3)
            {
                CrmWinWebLib.JS.Script.Show( "免费版用户数为3人。");
                return 0;
            }
            // Built from the code and name boxes; every other field is copied onto it below.
            Employee emp = new Employee(UserCode.Text,UserName.Text);

            emp.Sex = Sex.SelectedValue;
            // BranchID and DeptID carry the value of the appended "---None---" item when the user
            // picks that item.
            emp.DeptID = DeptID1.SelectedValue;
            emp.CorpID = CorpID.SelectedValue;
            emp.BranchID = BranchID.SelectedValue;
            emp.Position = Position.Text;
            emp.Mobile = Mobile.Text;
            emp.Email = Email.Text;
            emp.PhoneBuz = PhoneBuz.Text;
            emp.PhoneHome = PhoneHome.Text;
            emp.Manager = UserSelect1.UserName;
            // A date is set only when its box has text. Non-empty text that Convert.ToDateTime
            // cannot parse throws, and nothing here catches it.
            if (BirthDay.Text != "" && BirthDay.Text != string.Empty)
                emp.BirthDay = Convert.ToDateTime(BirthDay.Text);
            if (JionDate.Text != "" && JionDate.Text != string.Empty)
                emp.JionDate = Convert.ToDateTime(JionDate.Text);
            // Each permission flag mirrors its check box.
            emp.IsAdmin = IsAdmin.Checked ? true : false;
            emp.IsBrachMNG = IsBrachMNG.Checked ? true : false;
            emp.IsDetpMNG = IsDetpMNG.Checked ? true : false;
            emp.notes = notes.Checked ? true : false;
            emp.chart = chart.Checked ? true : false;
            emp.report = report.Checked ? true : false;
            emp.search = search.Checked ? true : false;
            emp.pic = pic.Checked ? true : false;
            emp.picDel = picDel.Checked ? true : false;
            emp.fileUpload = fileUpload.Checked ? true : false;
            emp.fileDownload = fileDownload.Checked ? true : false;
            emp.fileDel = fileDel.Checked ? true : false;
            emp.import = import.Checked ? true : false;
            emp.export = export.Checked ? true : false;
            emp.notes = notes.Checked ? true : false;
            // Adds one RoleEmpList per checked role, with the user name as TableID; checking two
            // roles, for example, adds two entries.
            for (int i = 0; i < cblRoleList.Items.Count; i++)
            {
                if (cblRoleList.Items[i].Selected)
                {
                    RoleEmpList roleEmpList = new RoleEmpList();
                    roleEmpList.RoleID = cblRoleList.Items[i].Value;
                    roleEmpList.TableID = UserName.Text;
                    emp.RoleEmpLS.Add(roleEmpList);
                }
            }
            // Likewise adds one RoleApps per checked application, with the user name as UserID.
            for (int i = 0; i < cblAppList.Items.Count; i++)
            {
                if (cblAppList.Items[i].Selected)
                {
                    RoleApps roleFuncsApp = new RoleApps();
                    roleFuncsApp.AppID = cblAppList.Items[i].Value;
                    roleFuncsApp.UserID = UserName.Text;
                    emp.RoleAppsLS.Add(roleFuncsApp);
                }
            }
            // The action is logged with the employee name and the session's Name before the write,
            // so Session["Name"] must be set or ToString throws. Saved tests whether the value
            // returned by Add or Edit is above zero.
            if (Page.Request.QueryString["mode"] == "add")
            {
                LogDB.WriteDBLog(emp.Name, "CrmWin$Add Data", this.GetType().ToString(), Session["Name"].ToString());
                return emp.Add();
            }
            else
            {
                LogDB.WriteDBLog(emp.Name, "CrmWin$Edit Data", this.GetType().ToString(), Session["Name"].ToString());
                return emp.Edit();
            }
        }
        /// <summary>
        /// 返回
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("User.aspx");
        }

        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("User.aspx");
        }

        /// <summary>
        /// 起始数据
        /// </summary>
        private void BindList()
        {
            // The corporation list is bound first because the branch list is built from its
            // selected value, and the department list from the branch's.
            CrmWinWebLib.DAO.BindList.BindDropDownList("CorporationID", "CorporationName", "select CorporationID,CorporationName from [AD_Corporation]", CorpID);
            BindBranchID(CorpID.SelectedValue);
            BindDeptFatherID(BranchID.SelectedValue);
            // The role and application boxes list every row of their tables; BindEdit later checks
            // the ones assigned to the employee.
            CrmWinWebLib.DAO.BindList.BindCheckBoxList("RoleID", "RoleName", "select RoleID,RoleName from [AD_Role] ", cblRoleList);
            CrmWinWebLib.DAO.BindList.BindCheckBoxList("ApplicationID", "ApplicationName", "select ApplicationName,ApplicationID from [AD_Application]  order by ApplicationName", cblAppList);
        }



        /// <summary>
        /// Rebuilds only the branch list here; the department list is rebuilt when the branch
        /// selection changes.
        /// </summary>
        protected void CorpID_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBranchID(CorpID.SelectedValue);
        }

        protected void BranchID_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDeptFatherID(BranchID.SelectedValue);
        }

        /// <summary>
        /// 分支机构下拉表
        /// </summary>
        private void BindBranchID(string corpID)
        {
            // An empty corporation value leaves the branch list as it was. The value goes into the
            // SQL inside single quotes with each quote doubled, so O'Neil becomes O''Neil.
            if (corpID != "" && corpID != string.Empty)
            {
                CrmWinWebLib.DAO.BindList.BindDropDownList("BranchID", "BranchName", "select BranchID,BranchName from [AD_Branch] where CorpID='" + corpID.Replace("'", "''") + "'", BranchID);
                // The "---None---" item is added after the bound rows, so the first real branch
                // stays the default selection.
                ListItem list = new ListItem("---None---", "无");
                BranchID.Items.Add(list);
            }
        }

        /// <summary>
        /// 部门下拉表
        /// </summary>
        private void BindDeptFatherID(string branchID)
        {
            // Follows the same pattern for departments, filtered on the BranchID1 column. Empty
            // input leaves the list unchanged.
            if (branchID != "" && branchID != string.Empty)
            {
                string sql = "select DeptID,DeptName from [AD_Dept] where BranchID1='" + branchID.Replace("'", "''") + "'";
                CrmWinWebLib.DAO.BindList.BindDropDownList("DeptID", "DeptName", sql, DeptID1);
                ListItem list = new ListItem("---None---", "无");
                DeptID1.Items.Add(list);
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {

        }
    }
}
