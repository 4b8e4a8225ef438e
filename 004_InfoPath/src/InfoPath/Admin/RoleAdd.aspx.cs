/*
 * Creates or edits one role for administrators. A role has an id, name, description and access
 * level, plus three sets of links to tree tables, workflows and users, each picked in a checkbox
 * list. The mode query parameter decides the save path: mode=add saves through Role.Add and any
 * other mode through Role.Edit. mode=edit with an id also loads the stored role and shows its
 * table links in a grid. Page_Load calls BindList before BindEdit, because BindEdit selects items
 * that exist only once the lists are filled. Both submit buttons go through Saved, and both back
 * buttons return to Role.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CrmWinWebLib.JS;
using CrmWinWebLib.Constants;
using InfoPath.Entity;
using CrmWinWebLib.DAO;

namespace InfoPath.Admin
{
    public class RoleAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Button btnSubmit;
        protected Button btnDelete;
        protected Button btnBack;
        protected Label lblMsg;
        protected Label titAddRole;
        protected Label lblRoleID;
        protected TextBox RoleID;
        protected Label lblRoleName;
        protected TextBox RoleName;
        protected Label lblDescription;
        protected TextBox Description;
        protected Label lblLinkTable;
        protected CheckBox CheckBox1;
        protected CheckBoxList ckbTable;
        /// <summary>
        /// Radio list of access levels 0 to 8, filled by BindList. Its selection supplies RoleLevel
        /// and each table link's AccessLevel.
        /// </summary>
        protected RadioButtonList cblRoleList;
        protected GridView GridView1;
        protected Label RoleListsAccessLevel;
        protected Label lblWF;
        protected CheckBoxList cblWF;
        protected Label lblEmp;
        protected CheckBoxList cblEmp;
        /// <summary>
        /// btnSubmit1 and btnBack1 repeat the actions of btnSubmit and btnBack.
        /// </summary>
        protected Button btnSubmit1;
        protected Button btnDelete0;
        protected Button btnBack1;

        #region //页面初始化和点击事件
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or non-admin Employee is redirected, and the redirect ends the request
            // before any form is built.
            Employee Emp = Session["Employee"] as Employee;
            //是否是系统管理员 --如果不是返回首页
            if (Emp == null || !Emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            // Lists and text are built only on the first request. Afterwards the checkbox and
            // radio items persist through ViewState, so BindList does not add them twice.
            if (!IsPostBack)
            {
                //初始化语言
                InitLang();
                //加载各初始化列表
                BindList();
                //编辑角色信息ID       
                if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" &&
                    Page.Request.QueryString["id"] != string.Empty)
                {
                    // In edit mode the title becomes the localized Edit text plus the role title,
                    // replacing the add title that InitLang just set.
                    titAddRole.Text = Langs.GetLang("Edit", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titRole",  (Dictionary<string, string>)Session["Langs"]);
                    // Must follow BindList, since it selects items that BindList created.
                    BindEdit(Page.Request.QueryString["id"]);
                    // The id is the key of the role being edited, so its box is locked. SubmitData
                    // still reads it to build the role and its links.
                    RoleID.Enabled = false; 
                    // ShowGrid filters by RoleID.Text, so it runs only after BindEdit has filled
                    // that box.
                    ShowGrid();
                }
            }

        }
        /// <summary>
        /// 读取已有角色信息
        /// </summary>
        /// <param name="id">角色ID</param>
        private void BindEdit(string id)
        {
            //从数据库提取信息
            Role roleEntity = new Role(id);          
            // Role(id) supplies the stored values that fill the form.
            RoleID.Text = roleEntity.RoleID;
            RoleName.Text = roleEntity.RoleName;
            Description.Text = roleEntity.Description;
            // RoleLevel must be one of the values 0 to 8 that BindList added, because FindByValue
            // finds no item for any other value.
            cblRoleList.Items.FindByValue(roleEntity.RoleLevel.ToString()).Selected = true;
            // These three calls run before the loops below read RoleLS, RoleWFLS and RoleEmpLS.
            roleEntity.BindTree(id);
            roleEntity.BindWFTree(id);
            roleEntity.BindEmpTree(id);

            //绑定
            for (int i = 0; i < ckbTable.Items.Count; i++)
            {
                // Each table checkbox is compared with every stored link and checked on a match.
                // Items with no match keep their state, so this only checks boxes and never clears
                // them.
                for (int t = 0; t < roleEntity.RoleLS.Count; t++)
                {
                    if (ckbTable.Items[i].Value == roleEntity.RoleLS[t].TableID)
                    {
                        ckbTable.Items[i].Selected = true;
                    }
                }
            }
            // Workflow links keep the workflow id in TableID, which matches the cblWF values taken
            // from WorkFlowID.
            for (int i = 0; i < cblWF.Items.Count; i++)
            {
                for (int t = 0; t < roleEntity.RoleWFLS.Count; t++)
                {
                    if (cblWF.Items[i].Value == roleEntity.RoleWFLS[t].TableID)
                        cblWF.Items[i].Selected = true;
                }
            }
            // User links keep the user name in TableID, which matches the cblEmp values taken from
            // UserName.
            for (int i = 0; i < cblEmp.Items.Count; i++)
            {
                for (int t = 0; t < roleEntity.RoleEmpLS.Count; t++)
                {
                    if (cblEmp.Items[i].Value == roleEntity.RoleEmpLS[t].TableID)
                        cblEmp.Items[i].Selected = true;
                }
            }
        }
        /// <summary>
        /// 初始化语言 加载所有的字段对应的语言
        /// </summary>
        private void InitLang()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
            btnSubmit1.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
            titAddRole.Text = CrmWinWebLib.Constants.Langs.GetLang("addRole", Langs);
            lblRoleID.Text = CrmWinWebLib.Constants.Langs.GetLang("RoleID", Langs);
            lblRoleName.Text = CrmWinWebLib.Constants.Langs.GetLang("RoleName", Langs);
            lblDescription.Text = CrmWinWebLib.Constants.Langs.GetLang("Description", Langs);
            lblLinkTable.Text = CrmWinWebLib.Constants.Langs.GetLang("lblLinkTable", Langs);
            btnBack.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Langs);
            btnBack1.Text = btnBack.Text;
            btnDelete.Text = CrmWinWebLib.Constants.Langs.GetLang("Delete", Langs);
            btnDelete0.Text = CrmWinWebLib.Constants.Langs.GetLang("Delete", Langs);
            lblEmp.Text = CrmWinWebLib.Constants.Langs.GetLang("titUser", Langs);
            lblWF.Text = CrmWinWebLib.Constants.Langs.GetLang("wfrule", Langs);
            // The access level label joins two language entries into one text.
            RoleListsAccessLevel.Text = CrmWinWebLib.Constants.Langs.GetLang("RoleListsAccessLevel", Langs) + CrmWinWebLib.Constants.Langs.GetLang("RoleListsAccessLevel1", Langs);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Saved();
        }
        /// <summary>
        /// 保存1 执行同一方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            Saved();
        }
        /// <summary>
        /// 保存修改信息或新建信息
        /// </summary>
        private void Saved()
        {
            // mode=add picks the Added message, and every other mode, edit included, picks Edited.
            // SubmitData reads the same parameter to choose Add or Edit.
            if (Page.Request.QueryString["mode"] == "add")
            {
                // A positive count from SubmitData counts as success. On zero or less, lblMsg
                // keeps its old text.
                if (SubmitData() > 0)
                {
                    lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Added", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titRole",  (Dictionary<string, string>)Session["Langs"]);
                }
            }
            else
            {
                if (SubmitData() > 0)
                {
                    lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Edited", (Dictionary<string, string>)Session["Langs"]) + Langs.GetLang("titRole",  (Dictionary<string, string>)Session["Langs"]);
                }
            }
        }
        /// <summary>
        /// Builds a Role from the form and returns the count from Add or Edit. Every checked table,
        /// workflow and user item becomes a link row carrying RoleID.Text, so the links follow
        /// whatever id is in the box.
        /// </summary>
        private int SubmitData()
        {
            Role roleEntity = new Role(RoleID.Text, RoleName.Text);
            roleEntity.Description = Description.Text;

            // With no radio item chosen the level is 0; otherwise it is the chosen value, for
            // example 5 for the sixth item.
            roleEntity.RoleLevel = cblRoleList.SelectedIndex < 0 ? 0 : Convert.ToInt32(cblRoleList.SelectedValue);
            //添加表
            for (int i = 0; i < ckbTable.Items.Count; i++)
            {
                if (ckbTable.Items[i].Selected == true)
                {
                    RoleList rolelist = new RoleList();
                    rolelist.RoleID = RoleID.Text;                    
                    // AccessLevel comes from SelectedIndex while RoleLevel comes from
                    // SelectedValue. BindList gives item i the value i, so both yield the same
                    // number, such as index 3 and value 3.
                    if (cblRoleList.SelectedIndex < 0)
                    {
                        rolelist.AccessLevel = 0;
                    }
                    else
                    {
                        rolelist.AccessLevel = cblRoleList.SelectedIndex;
                    }

                    // TableID is the AD_TreeItem id that BindList stored as the item value.
                    rolelist.TableID = ckbTable.Items[i].Value;
                    roleEntity.RoleLS.Add(rolelist);
                }
            }
            for (int i = 0; i < cblWF.Items.Count; i++)
            {
                if (cblWF.Items[i].Selected == true)
                {
                    RoleWFList rolelist = new RoleWFList();
                    rolelist.RoleID = RoleID.Text;
                    rolelist.TableID = cblWF.Items[i].Value;
                    roleEntity.RoleWFLS.Add(rolelist);
                }
            }
            for (int i = 0; i < cblEmp.Items.Count; i++)
            {
                if (cblEmp.Items[i].Selected == true)
                {
                    RoleEmpList rolelist = new RoleEmpList();
                    rolelist.RoleID = RoleID.Text;
                    rolelist.TableID = cblEmp.Items[i].Value;
                    roleEntity.RoleEmpLS.Add(rolelist);
                }
            }
            // The same mode test as in Saved: only mode=add inserts, and anything else updates.
            if (Page.Request.QueryString["mode"] == "add")
            {
                return roleEntity.Add();

            }
            else
            {
                return roleEntity.Edit();
            }
        }
        /// <summary>
        /// 加载各选择框数据源
        /// </summary>
        private void BindList()
        {
            // Tree items with fid 0 or NULL, or with a NULL ename, are left out. The rest become
            // checkboxes valued by id and labeled by name.
            string sql = "select id,name from [AD_TreeItem] where fid<>0 and ename is not null";
            CrmWinWebLib.DAO.BindList.BindCheckBoxList("id", "name", sql, ckbTable);
            //工作流
            sql = "select WorkFlowID,WorkFlowName from [WorkFlow] ";
            CrmWinWebLib.DAO.BindList.BindCheckBoxList("WorkFlowID", "WorkFlowName", sql, cblWF);
            // Each user name serves as both the value and the label.
            sql = "select UserName from [AD_User] ";
            CrmWinWebLib.DAO.BindList.BindCheckBoxList("UserName", "UserName", sql, cblEmp);
            //角色权限列表-用语言字段替换固定字段
            for (int i = 0; i < 9; i++)
            {
                // Adds nine levels, 0 to 8. Each is labeled by the language key AccessLevel plus
                // its number, for example AccessLevel3 for value 3.
                ListItem item = new ListItem();
                item.Text = Langs.GetLang("AccessLevel" + i.ToString(), (Dictionary<string, string>)Session["Langs"]);
                item.Value = i.ToString();
                cblRoleList.Items.Add(item);
            }
        }
        /// <summary>
        /// 表格显示
        /// </summary>
        private void ShowGrid()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            GridView1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("RoleID", Langs);
            GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("TableID", Langs);
            GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("AccessLevel", Langs);
            GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Detail", Langs);
            // Lists the AD_RoleLists rows for the id in RoleID.Text. The AD_TreeItem, TableID and
            // id arguments relate each row's TableID to a tree item id. Rows are shown one page at
            // a time at the session page size.
            PageDBUtil.ShowGrid(GridView1, "AD_RoleLists","RoleID", RoleID.Text ,"AD_TreeItem","TableID","id",
                                                           Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }
        /// <summary>
        /// 翻页控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Set the page before rebinding, because ShowGrid binds using the grid's current page.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        /// <summary>
        /// 返回首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Role.aspx");
        }
        /// <summary>
        /// 返回1 执行相同操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("Role.aspx");
        }
        /// <summary>
        /// 删除正在编辑的角色 (id) 及其三个列表，返回角色列表
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes by the id query parameter, not by the text in RoleID, and then returns to
            // the role list.
            Role.Delete(Page.Request.QueryString["id"]);
            Response.Redirect("Role.aspx");
        }
        /// <summary>
        /// 全选与不全选切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Each table checkbox is inverted on its own, so the result depends on the starting
            // selection. With two of five checked, one change leaves the other three checked.
            int len = ckbTable.Items.Count;
            for (int i = 0; i < len; i++)
            {
                if (ckbTable.Items[i].Selected == false)
                {
                    ckbTable.Items[i].Selected = true;
                }
                else
                {
                    ckbTable.Items[i].Selected = false;
                }
            }
        }
        #endregion
    }
}
