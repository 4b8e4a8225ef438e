/*
 * Edits an HTML template in a rich-text editor and stores it in the htmtemp column of the
 * TalbeTra_Tabname row whose tname equals the ename query value; each handler reads ename from the
 * query string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;

namespace InfoPath.Inside
{
    public class HtmTemp : System.Web.UI.Page
    {
        #region ui
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Button Button1;
        protected Button Button2;
        protected FredCK.FCKeditorV2.FCKeditor Wsdn_TalbeTra_Info;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing ename only triggers a message; loading continues.
            if (Request.QueryString["ename"] == null)
            {
                CrmWinWebLib.JS.Script.Show("Unknow Error!");
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Null values become empty strings, and single quotes are doubled so they stay inside
            // the SQL literals.
            string strSql = "update TalbeTra_Tabname set htmtemp='" + (Wsdn_TalbeTra_Info.Value ?? "").Replace("'", "''") + "' where tname='" + (Request.QueryString["ename"] ?? "").Replace("'", "''") + "'";

            // Zero affected rows, such as no row with that tname, counts as failure.
            if (OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, strSql) == 0)
            {
                CrmWinWebLib.JS.Script.Show("模板设置失败！");
            }
            else
                CrmWinWebLib.JS.Script.Show("模板设置完成！");
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("MDitemEDIT.aspx?ename=" + Request.QueryString["ename"]);
        }
    }
}
