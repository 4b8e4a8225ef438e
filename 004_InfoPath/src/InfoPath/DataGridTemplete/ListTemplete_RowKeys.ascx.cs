/*
 * A user control that lists the GridTable_Templete_RowKeys rows for the TempID in the query
 * string, sorted by Ord and then ID. It deletes checked rows by their ID. As in the template list,
 * the grid is filled only on the first request, a confirmation prompt guards the delete button,
 * and a delete is followed by a rebind and an opener refresh.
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

namespace InfoPath.DataGridTemplete
{
    public class ListTemplete_RowKeys : System.Web.UI.UserControl
    {
        protected Button btnRowKeysAll;
        protected Button btnRowKeysDelAll;
        protected Label dscRowKeys;
        protected GridView GridViewRowKeys;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            CrmWinWebLib.JS.Script.ShowConfirm(btnRowKeysDelAll, "确认删除？");
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            // Without a TempID in the query string, the grid is never bound and stays empty.
            if (Request.QueryString["TempID"]!= null)
            {
                ShowGrid(Request.QueryString["TempID"].ToString());
            }
        }
        /// <summary>
        /// This inverts every row's check box rather than checking all of them. Rows with no CKB
        /// control are left alone.
        /// </summary>
        protected void btnRowKeysAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridViewRowKeys.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridViewRowKeys.Rows[i].FindControl("CKB");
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
        protected void btnRowKeysDelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridViewRowKeys.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridViewRowKeys.Rows[i].FindControl("CKB");
                if (CKB != null)
                {
                    if (CKB.Checked)
                    {
                        // The row index also selects the matching DataKeys entry, and its first
                        // value is passed as the ID.
                        Delete(GridViewRowKeys.DataKeys[i].Values[0].ToString());
                    }
                }
            }
            BindData();
            CrmWinWebLib.JS.Script.RefreshOpener();
        }

        protected void Delete(string id)
        {
            // Doubling quotes keeps the id inside the string literal. A null id becomes an empty
            // string.
            string sql = "delete from [GridTable_Templete_RowKeys]  where ID='" + (id ?? "").Replace("'", "''") + "'; ";
            int hs = OleDbHelper.ExecuteList(Db.Conn, sql);
            if (hs == 0)
                CrmWinWebLib.JS.Script.Show("删除失败！");

        }
        private void ShowGrid(string tname)
        {
            // The argument here is the TempID value, compared against the Temp_ID column.
            string sql = "select * from GridTable_Templete_RowKeys where Temp_ID='" + (tname ?? "").Replace("'", "''") + "' order by Ord,ID";

            PageDBUtil.ShowDBGrid(GridViewRowKeys, sql);
        }

    }
}
