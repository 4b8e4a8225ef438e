/*
 * Web user control that saves one calculated-column name for the template given by the TempID
 * query string. The button handler checks the textbox, inserts a row into
 * GridTable_Templete_CalColumns through AddSUB, then redirects to EXTemplete.aspx with the same
 * TempID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;
using CrmWinLib.StringMethod;
using CrmWinWebLib.DAO;
namespace InfoPath.DataGridTemplete
{
    public class AddTemplete_CalColumns : System.Web.UI.UserControl
    {
        protected Label lblCalColumnsName;
        protected TextBox tbxCalColumnsName;
        protected Button btnCalColumnsAdd;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnCalColumnsAdd_Click(object sender, EventArgs e)
        {

            
            // Stays empty when TempID is absent, so the inserted row then gets an empty Temp_ID.
            string queryid = "";
            if (Request.QueryString["TempID"] != null)
            {
                queryid = Request.QueryString["TempID"];
            }
            if (tbxCalColumnsName.Text == "")
            {
                CrmWinWebLib.JS.Script.Show("从表不能为空。");
            }
            else 
            {
                if (tbxCalColumnsName.Text != "")
                {
                    AddSUB(queryid);
                }
                // The redirect runs only after the insert; a missing TempID concatenates as an
                // empty parameter value.
                Response.Redirect("EXTemplete.aspx?TempID=" + Request.QueryString["TempID"]);
                
            }
            
        }
        private void AddSUB(string tname)
        {
            string strCmd;
            // Single quotes in both values are doubled before they are placed inside the quoted
            // SQL literals.
            strCmd = "insert into [GridTable_Templete_CalColumns] (Temp_ID,calColumn) " +
                     "VALUES ('" + tname.Replace("'", "''") + "','" + tbxCalColumnsName.Text.Replace("'", "''") + "') ";

            OleDbHelper.ExecuteNonQuery(Db.Conn, strCmd);
        }


    }

}
