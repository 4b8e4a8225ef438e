/*
 * Adds a row key to a grid template. The button handler reads the template ID from the query
 * string, validates the name and order inputs, inserts one row through a shared OLE DB connection,
 * and redirects to the template page. A failed check shows a script message and stays on the page.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrmWinWebLib.JS;
using CrmWinLib.Validates;
using CrmWinLib.DataBases;

namespace InfoPath.DataGridTemplete
{
    public class AddTemplete_RowKeys : System.Web.UI.UserControl
    {
        protected Label lblRowKeysName;
        protected TextBox tbxRowKeysName;
        protected Label lblRowKeysOrd;
        protected TextBox tbxRowKeysOrd;
        protected Button btnRowKeysAdd;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnRowKeysAdd_Click(object sender, EventArgs e)
        {
            string TName = "";
            // Without TempID, the insert still runs with an empty template ID.
            if (Request.QueryString["TempID"] != null)
            {
                TName = Request.QueryString["TempID"];
            }
            if (this.tbxRowKeysName.Text == "")
            {
                Script.Show("从表不能为空。");
            }
            else if (!PageValidate.IsInt(this.tbxRowKeysOrd.Text) )
            {
                Script.Show("顺序必须是整数。");
            }
            else
            {
                if (tbxRowKeysName.Text != "" )
                {
                    AddSUB(TName);
                }
                // The redirect runs only after the insert succeeds; an exception from AddSUB
                // leaves the handler before it.
                Response.Redirect("EXTemplete.aspx?TempID=" + Request.QueryString["TempID"]);
            }
        }
        private void AddSUB(string tname)
        {
            // OLE DB binds the positional ? placeholders in the order the parameters are added, so
            // the names below are only labels.
            string sql = @"insert into [GridTable_Templete_RowKeys] (Temp_ID,rowKey,Ord) VALUES (?,?,?) ";
            OleDbConnection conn = CrmWinWebLib.DAO.Db.Conn;
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@Temp_ID", tname);
                cmd.Parameters.AddWithValue("@rowKey", tbxRowKeysName.Text);
                cmd.Parameters.AddWithValue("@Ord", Convert.ToInt32(this.tbxRowKeysOrd.Text.Trim()));
                // Conn is a static connection shared by all callers. It is opened only if closed
                // and closed only by the call that opened it, so a connection someone else opened
                // stays open.
                bool wasClosed = conn.State == ConnectionState.Closed;
                if (wasClosed)
                {
                    conn.Open();
                }
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (wasClosed)
                    {
                        conn.Close();
                    }
                }
            }

          
        }
    }
}
