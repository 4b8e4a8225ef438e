/*
 * Admin page that lists the column definitions stored in GridTable for the table named by the
 * Tname query string, with paging, add, bulk select and bulk delete. Every request hides several
 * controls and sends users without an admin Employee in Session back to the home page. The first
 * request sets the delete confirmation, title, localized labels and grid, and later postbacks
 * rebind through ShowGrid after changing the page or deleting rows. Session must hold Langs,
 * PageSize and PagerButtons.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Constants;
using InfoPath.Entity;
using CrmWinWebLib.JS;
using CrmWinLib.DataBases;
using CrmWinLib.Validates;

namespace InfoPath.DataGridTemplete
{
    public partial class GridTableList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // These controls are hidden on every request, postbacks included, before the admin
            // check runs.
            AddTemplete1.Visible = false;
            ListTemplete1.Visible = false;
            Label1.Visible = false;
            AdminList1.Visible = false;
            AdminSubAdd1.Visible = false;
            lblSub.Visible = false;

            Employee emp =Session["Employee"] as Employee ;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            // Labels and grid binding run only on the first request; postback handlers call
            // ShowGrid themselves when the data changes.
            if (!IsPostBack)
            {
                Script.ShowConfirm(btnDelAll, "确认删除？");
                if (Request.QueryString["Isdetail"] != null)
                {

                }
                lblTit.Text = PageDBUtil.GetNameByID(Request.QueryString["Tname"], "ename", "name", "AD_TreeItem").ToString();

                InitLang();
                ShowGrid();
            }
        }
       
        private void DetailShow()
        {

        }
        /// <summary>
        /// 表格显示
        /// </summary>
        private void ShowGrid()
        {
            // Headers are set by position, so the markup must keep these five columns in this
            // order.
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            //表格多语言
            GridView1.Columns[0].HeaderText = Langs.GetLang("ColumnName", lang);
            GridView1.Columns[1].HeaderText = Langs.GetLang("LabelMSG", lang);
            GridView1.Columns[2].HeaderText = Langs.GetLang("ColumnType", lang);
            GridView1.Columns[3].HeaderText = Langs.GetLang("ColumnSize", lang);
            GridView1.Columns[4].HeaderText = Langs.GetLang("Edit", lang);

            // Binds only GridTable rows whose tname equals the Tname query value; PageSize is
            // stored as text and parsed here.
            PageDBUtil.ShowGrid(GridView1, "GridTable", "tname", Request.QueryString["Tname"], Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {

            // The new index is set before rebinding so ShowGrid loads the requested page.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        private void InitLang()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            lbSearch.Text = Langs.GetLang("lbSearch", lang);
            btnSearch.Text = Langs.GetLang("btnSearch", lang);
            titDataGridTemplete.Text = Langs.GetLang("titDataGridTemplete", lang);
            if (Request.QueryString["Tname"] != null)
            {
                // The table name is HTML-encoded because it comes straight from the query string
                // into label text.
                titDataGridTemplete.Text += "[" + HttpUtility.HtmlEncode(Request.QueryString["Tname"]) + "]";
            }

            btnaddGridTable.Text = Langs.GetLang("addGridTableItem", lang);
        }
        protected void btnaddGridTable_Click(object sender, EventArgs e)
        {
            // The current table name is passed as FormName so the add page opens in add mode for
            // this table.
            Response.Redirect("GridTableAdd.aspx?mode=add&FormName=" + Request.QueryString["Tname"] + "&IsSameColumnName=Y");
        }

        protected void btnAll_Click(object sender, EventArgs e)
        {
            // Each checkbox is flipped on its own, so a mixed selection inverts: rows
            // checked/unchecked become unchecked/checked.
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (CKB != null)
                {
                    if (CKB.Checked == false)
                        CKB.Checked = true;
                    else
                        CKB.Checked = false;
                }
            }
        }
        protected void btnDelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (CKB != null)
                {
                    if (CKB.Checked == true)
                    {
                        // DataKeys shares the row index, so its first key field is this row's id.
                        Delete(GridView1.DataKeys[i][0].ToString());
                    }
                }
            }

            // Rebinding only after the loop keeps row indexes matched to DataKeys while deleting.
            ShowGrid();

        }
        protected void Delete(string id)
        {
            // Single quotes are doubled so the id can sit inside the SQL string literal.
            string sql="delete from [GridTable]  where id='" + ("" + id).Replace("'", "''") + "'; ";

            int i1=OleDbHelper.ExecuteList(Db.Conn,sql);
            // Zero affected rows means this id matched nothing, and a message is shown for that
            // id.
            if (i1==0)
                Script.Show("删除失败！");
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("DataGridTemplete.aspx");
        }
    }
}
