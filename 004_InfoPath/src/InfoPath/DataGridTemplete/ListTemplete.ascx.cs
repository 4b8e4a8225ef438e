/*
 * A user control that lists the GridTable_Templete rows for one table name and deletes the ones
 * the user checks, matching them by TempID. Page_Load adds a confirmation prompt to the delete
 * button and fills the grid only on the first request, so check box state survives postbacks. The
 * table name comes from the MasterTB session value or the Tname query string. After a delete,
 * BindData runs again with the same sources and the opener window is refreshed.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.JS;

namespace InfoPath.DataGridTemplete
{
    public class ListTemplete : System.Web.UI.UserControl
    {
        protected Button btnExcelTempAll;
        protected Button btnExcelTempDelAll;
        protected Label dscExcelTempTable;
        protected GridView GridViewExcelTemp;

        protected void Page_Load(object sender, EventArgs e)
        {

            CrmWinWebLib.JS.Script.ShowConfirm(btnExcelTempDelAll, "确认删除？");
            if (!IsPostBack)
            {
                BindData();
            }
        }


        private void BindData()
        {
            if (Session["MasterTB"] != null)
            {
                ShowGrid(Session["MasterTB"].ToString());
            }
            // When both sources are present, ShowGrid runs twice and the query-string table is
            // bound last.
            if (Request.QueryString["Tname"] != null)
            {
                ShowGrid(Request.QueryString["Tname"].ToString());
            }
        }
        /// <summary>
        /// Each row's box is flipped, not set. For example, with rows 1 and 3 of three checked,
        /// only row 2 ends up checked. Rows without a CKB control are skipped.
        /// </summary>
        protected void btnExcelTempAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridViewExcelTemp.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridViewExcelTemp.Rows[i].FindControl("CKB");
                if (CKB != null)
                {
                    if (!CKB.Checked)
                    {
                        CKB.Checked = true;
                    }
                    else
                    {
                        CKB.Checked = false;
                    }
                }
            }
        }

        protected void btnExcelTempDelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridViewExcelTemp.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridViewExcelTemp.Rows[i].FindControl("CKB");
                if (CKB != null)
                {
                    if (CKB.Checked)
                    {
                        // DataKeys[i] lines up with Rows[i], and the first key value is used as
                        // the TempID.
                        Delete(GridViewExcelTemp.DataKeys[i].Values[0].ToString());
                    }
                }
            }
            // Rebinding re-runs the query, so deleted rows drop out of the grid.
            BindData();
            CrmWinWebLib.JS.Script.RefreshOpener();
        }

        #region 数据
        protected void Delete(string id)
        {
            // Quotes are doubled, so an id containing ' stays inside the literal. A null id
            // becomes an empty string.
            string sql ="delete from [GridTable_Templete]  where TempID='" + (id ?? "").Replace("'", "''") + "'; ";
            int hs = OleDbHelper.ExecuteList(Db.Conn, sql);
            // A zero result from ExecuteList is shown to the user as a failed delete. No exception
            // is raised.
            if (hs == 0)
                CrmWinWebLib.JS.Script.Show("删除失败！");
          
        }
        #endregion

        #region 数据

        private void ShowGrid(string tname)
        {
            string sql = "select * from GridTable_Templete where Tname='" + (tname ?? "").Replace("'", "''") + "'";

            PageDBUtil.ShowDBGrid(GridViewExcelTemp, sql);
           
        }


        #endregion

    }
}
