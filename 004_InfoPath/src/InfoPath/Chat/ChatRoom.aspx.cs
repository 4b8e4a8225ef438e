/*
 * Stores one chat message per click as a row in TalbeTra_Chat. The row holds the sender's name,
 * department and branch from session and two Y/N visibility flags from the check boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.Constants;
using CrmWinWebLib.JS;
using InfoPath.Entity;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;

namespace InfoPath.Chat
{
    public partial class ChatRoom : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // "" + turns a null value into an empty string, and doubling quotes keeps the SQL
            // literal intact, so it's becomes it''s.
            string msglist = ("" + msg.Value).Replace("'", "''");

            // Each check box is stored as "Y" when checked and "N" otherwise.
            string DeptPLO = DeptPublic.Checked ? "Y" : "N";
            string BranchPLO = BranchPublic.Checked ? "Y" : "N";

            string sql = "insert into TalbeTra_Chat([UserName],[Dept],[Branch],[DeptPublic],[BranchPublic],[msg]) values ('" + Session["Name"].ToString().Replace("'", "''") + "','" + Session["DeptID"].ToString().Replace("'", "''") + "','" + Session["BranchID"].ToString().Replace("'", "''") + "','" + DeptPLO + "','" + BranchPLO + "','" + msglist + "')";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);

        }
    }
}
