/*
 * Lists form templates joined to their tree items in a paged GridView, with buttons to toggle row
 * checkboxes and delete the checked rows. On the first load Page_Load shows a message and
 * redirects to the home page, and it also sends anyone who is not an admin employee there.
 * ShowGrid rebuilds the grid from the join after paging and after deletion. btnDelAll walks the
 * rows and calls Delete for each checked one, removing both the template and its tree item; it
 * rebinds only after the loop.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Constants;
using CrmWinWebLib.JS;

using InfoPath.Entity;

namespace InfoPath.FormTemplete
{
    public class TempleteList : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label lbSearch;
        protected TextBox tbxSearch;
        protected Button btnSearch;
        protected Button btnaddFormTemplete;
        protected Button btnBackAdmin;
        protected Button btnAll;
        protected Button btnDelAll;
        protected Label titFormTemplete;
        protected Label dscFormTemplete;
        protected GridView GridView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Script.Show("明宇软件提示：该版本没有此功能。");
                Response.Redirect("../Inside/Home.aspx");
                Employee employee = Session["Employee"] as Employee;

                // A missing session employee is treated the same as a non-admin.
                if (employee == null || !employee.IsAdmin)
                {
                    Response.Redirect("../Inside/Home.aspx");
                }
                //显示“确认”消息控件
                Script.ShowConfirm(btnDelAll, "确认删除？");
            }
        }
        /// <summary>
        /// 初始化列表
        /// </summary>
        private void ShowGrid()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            GridView1.Columns[0].HeaderText = Langs.GetLang("FormName", lang);
            GridView1.Columns[1].HeaderText = "ID";
            GridView1.Columns[2].HeaderText = Langs.GetLang("reGen", lang);
            GridView1.Columns[3].HeaderText = Langs.GetLang("Edit", lang);
            GridView1.Columns[4].HeaderText = Langs.GetLang("data", lang);
            // A template matches a tree item when its FormName equals the item's ename; the
            // displayed name comes from the tree item.
            string sql = "select t.name,f.FormName,f.FormID from AD_TreeItem t,FormTemplete f where t.ename=f.FormName";
            // Page size and pager style both come from the session, so both entries must be set.
            PageDBUtil.ShowGridSQL(GridView1, sql, "", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before ShowGrid rebinds, or the old page is shown
            // again.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        private void InitLang()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            this.lbSearch.Text = Langs.GetLang("lbSearch", lang);
            this.btnSearch.Text = Langs.GetLang("btnSearch", lang);
            this.titFormTemplete.Text = Langs.GetLang("titFormTemplete", lang);
            this.dscFormTemplete.Text = Langs.GetLang("dscFormTemplete", lang);
            this.btnaddFormTemplete.Text = Langs.GetLang("addFormTemplete", lang);
            btnBackAdmin.Text = Langs.GetLang("Back", lang) + Langs.GetLang("controlpanel", lang);//返回管理员
        }
        protected void btnaddFormTemplete_Click(object sender, EventArgs e)
        {
            Response.Redirect("../Inside/treeItemAdd.aspx");
        }
        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        protected void btnAll_Click(object sender, EventArgs e)
        {
            // Each click inverts every row's box rather than checking all of them, so a second
            // click restores the first state.
            for (int i = 0; i < this.GridView1.Rows.Count; i++)
            {
                CheckBox KCB = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (KCB != null)
                {
                    if (!KCB.Checked)
                    {
                        KCB.Checked = true;
                    }
                    else
                        KCB.Checked = false;
                }
            }
        }
        protected void btnDelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.GridView1.Rows.Count; i++)
            {
                // Rows without a CKB control are skipped.
                CheckBox KCB = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (KCB != null)
                {
                    if (KCB.Checked)
                    {
                        // Data key values 0 and 1 of the row are passed as the template id and the
                        // tree item ename. The grid is rebound only after the loop, so row i keeps
                        // matching DataKeys[i].
                        Delete(GridView1.DataKeys[i][0].ToString(), GridView1.DataKeys[i][1].ToString());
                    }
                }
            }
            this.ShowGrid();
        }
        protected void Delete(string id, string ename)
        {
            // Both deletes are sent as one batch, with quotes doubled in each literal.
            string sql = "delete from [FormTemplete]  where FormID='" + id.Replace("'", "''") + "'; ";
            sql = sql + "delete from [AD_TreeItem]  where ename='" + ename.Replace("'", "''") + "';";
            // A zero result shows a failure message; any other result returns silently.
            if (OleDbHelper.ExecuteList(Db.Conn, sql) == 0)
                Script.Show("删除失败！");
        }
    }
}
