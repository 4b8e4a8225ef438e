/*
 * Code-behind for a page that lists WorkFlow records in a GridView. It lets the user page through
 * the list, flip per-row checkboxes and delete the checked rows. Headers and labels are looked up
 * with Langs.GetLang in the dictionary held in Session["Langs"]. ShowGrid also reads
 * Session["PageSize"] and Session["PagerButtons"], so those entries must exist before the grid is
 * bound. Paging and deletion both end with ShowGrid, which rebinds the rows from the WorkFlow
 * table.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.JS;
using CrmWinWebLib.Constants;
using InfoPath.Utils;
namespace InfoPath.WorkFlow
{
    public class WorkFlowList : System.Web.UI.Page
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

        /// <summary>
        /// 加载页面初始化
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request for the page runs this block; postbacks from the buttons and
            // the pager skip it.
            if (!this.IsPostBack)
            {
                Script.ShowConfirm(this.btnDelAll, "确认删除？");

                Script.Show("只有正式授权版本才有此功能。");
                Response.Redirect("../Inside/Home.aspx");

                InitLang();
                ShowGrid();
            }
        }
       

        /// <summary>
        /// 加载表格
        /// </summary>
        private void ShowGrid()
        {
            // Header texts are set by column position, so indexes 0 to 5 must stay in step with
            // the order of GridView1's columns.
            this.GridView1.Columns[0].HeaderText = Langs.GetLang("WorkFlowID", (Dictionary<string, string>)Session["Langs"]);
            this.GridView1.Columns[1].HeaderText = Langs.GetLang("WorkFlowName", (Dictionary<string, string>)Session["Langs"]);
            this.GridView1.Columns[2].HeaderText = Langs.GetLang("CreateDate", (Dictionary<string, string>)Session["Langs"]);
            this.GridView1.Columns[3].HeaderText = Langs.GetLang("WFBeginURL", (Dictionary<string, string>)Session["Langs"]);
            this.GridView1.Columns[4].HeaderText = Langs.GetLang("Edit", (Dictionary<string, string>)Session["Langs"]);
            this.GridView1.Columns[5].HeaderText = Langs.GetLang("Watch", (Dictionary<string, string>)Session["Langs"]);

            // Session["PageSize"] is read as text and parsed to int, and Session["PagerButtons"]
            // is cast to PagerButtons. A missing entry in either throws here.
            PageDBUtil.ShowGrid(this.GridView1, "WorkFlow", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index is stored before rebinding, so ShowGrid shows the requested page.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }

        /// <summary>
        /// 初始化页面元素的语言
        /// </summary>
        private void InitLang()
        {

            this.lbSearch.Text = Langs.GetLang("lbSearch", (Dictionary<string, string>)Session["Langs"]);
            this.btnSearch.Text = Langs.GetLang("btnSearch", (Dictionary<string, string>)Session["Langs"]);
            this.titFormTemplete.Text = Langs.GetLang("wf", (Dictionary<string, string>)Session["Langs"]);
            this.dscFormTemplete.Text = "";
            this.btnaddFormTemplete.Text = Langs.GetLang("AddWF", (Dictionary<string, string>)Session["Langs"]);
        }


        protected void btnaddFormTemplete_Click(object sender, EventArgs e)
        {
            Response.Redirect("CrmWinSLWF.aspx");
        }

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        //全选按钮的功能
        protected void btnAll_Click(object sender, EventArgs e)
        {
            // Each row's CKB checkbox is flipped on its own, so checked rows become unchecked and
            // the rest become checked. Rows without the control are skipped.
            for (int index = 0; index < GridView1.Rows.Count; index++)
            {
                CheckBox cb = (CheckBox)GridView1.Rows[index].FindControl("CKB");
                if (cb != null)
                {
                    if (!cb.Checked)
                    {
                        cb.Checked = true;
                    }
                    else
                    {
                        cb.Checked = false;
                    }
                }
            }
        }
        //删除按钮的功能
        protected void btnDelAll_Click(object sender, EventArgs e)
        {
            // Only rows on the current grid page are visited. Each checked row's first data key is
            // the value Delete matches against WorkFlowID.
            for (int index = 0; index < GridView1.Rows.Count; index++)
            {
                CheckBox cb = (CheckBox)GridView1.Rows[index].FindControl("CKB");
                if (cb != null)
                {
                    if (cb.Checked)
                    {
                        Delete(GridView1.DataKeys[index][0].ToString());
                    }
                }
            }
            // Rebinding once after the loop refreshes the list after all the deletions.
            ShowGrid();
        }
        /// <summary>
        /// 删除操作方法
        /// </summary>
        /// <param name="id">主键</param>
        protected void Delete(string id)
        {
            // Single quotes in id are doubled, the SQL notation for a quote inside a quoted
            // literal.
            string sql = "delete from [WorkFlow]  where WorkFlowID='" + id.Replace("'", "''") + "' ";
            // A result of 0 affected rows, for example a key already removed, shows the failure
            // message. The remaining checked rows are still processed by the loop.
            if (OleDbHelper.ExecuteNonQuery(Db.Conn, sql) == 0)
                Script.Show("删除失败！");
        }
}
}
