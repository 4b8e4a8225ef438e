/*
 * A user control that lists the rows of GridTable_Templete_CalColumns for the template whose ID
 * arrives in the TempID query string, and lets the user delete the checked rows. Page_Load
 * attaches a confirmation prompt to the bulk-delete button and binds the grid only on the first
 * request, so postbacks rely on the grid's view state. The toggle button flips each row's CKB
 * checkbox. Bulk delete removes each checked row by its first data key, then rebinds the grid and
 * refreshes the opener window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using CrmWinLib.DataBases;
using CrmWinWebLib.JS;
using System.Data.OleDb;
using CrmWinWebLib;
using CrmWinWebLib.Constants;

namespace InfoPath.DataGridTemplete
{
    public class ListTemplete_CalColumns : System.Web.UI.UserControl
    {
        protected Button btnCalColumnsAll;
        protected Button btnCalColumnsDelAll;
        protected Label dscCalColumns;
        protected GridView GridViewCalColumns;

        protected void Page_Load(object sender, EventArgs e)
        {
            Script.ShowConfirm(btnCalColumnsDelAll,"确认删除？");
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 处理其他列
        /// </summary>
        private void BindData()
        {
            // Without a TempID parameter nothing is bound and the grid stays empty.
            if (Request.QueryString["TempID"] != null)
            {
                ShowGrid(Request.QueryString["TempID"].ToString());
            }
        }

        #region ------ 列表控制 ------
        protected void btnCalColumnsAll_Click(object sender, EventArgs e)
        {
            // Inverts each row's checkbox rather than selecting all, so a row that was already
            // checked becomes unchecked.
            for (int i = 0; i < GridViewCalColumns.Rows.Count; i++)
            {
                CheckBox check = (CheckBox)GridViewCalColumns.Rows[i].FindControl("CKB");
                if (check != null)
                {
                    if (check.Checked == false)
                    {
                        check.Checked = true;
                    }
                    else
                    {
                        check.Checked = false;
                    }
                }

            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        protected void btnCalColumnsDelAll_Click(object sender, EventArgs e)
        {
            
            for (int i = 0; i < GridViewCalColumns.Rows.Count; i++)
            {
               
                CheckBox check = (CheckBox)GridViewCalColumns.Rows[i].FindControl("CKB");
                if (check != null)
                {
                    if (check.Checked == true)
                    {
                        // DataKeys[i] matches Rows[i] because both come from the same bind, and
                        // the first key value is the ID used in the delete.
                        Delete(GridViewCalColumns.DataKeys[i][0].ToString());
                    }
                }
            }
            // Rebinding after the loop keeps Rows and DataKeys unchanged while they are indexed.
            BindData();
            CrmWinWebLib.JS.Script.RefreshOpener();
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id">id</param>
        protected void Delete(string id)
        {
            //删除这些表里的数据
            string strSqlDel = "delete from [GridTable_Templete_CalColumns]  where ID='"+EscapeSql(id)+"'; ";

            // A zero affected-row count from ExecuteList shows a failure alert; a nonzero count
            // shows nothing.
            if (OleDbHelper.ExecuteList(Db.Conn, strSqlDel) == 0) Script.Show("删除失败！");
        }

        /// <summary>
        /// 绑定数据列表
        /// </summary>
        /// <param name="tname">tname</param>
        private void ShowGrid(string tname)
        {
            // tname holds the TempID value and is matched against Temp_ID.
            string sql = "select * from [GridTable_Templete_CalColumns] where Temp_ID='" + EscapeSql(tname) + "'";
            PageDBUtil.ShowDBGrid(GridViewCalColumns, sql);
            #endregion
        }
    }
}
