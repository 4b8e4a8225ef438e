/*
 * Shows the signed-in user the workflows their roles allow them to start, each with a link to
 * begin it. On the first request only, it builds a role-joined query from Session["Name"], sets
 * localized headers from Session["Langs"], adds a link column, then has the shared grid helper
 * page the results by Session["PageSize"] and Session["PagerButtons"].
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace InfoPath.WorkFlow
{
    public partial class FlowForStart : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadFWForStart();
            }
        }
        private void LoadFWForStart()
        {
            String sql;

            sql = "SELECT  w.WorkFlowID, w.WorkFlowName, w.BeginURL";
            sql = sql + " FROM  WorkFlow AS w INNER JOIN";
            sql = sql + " RoleWFLists AS rw ON w.WorkFlowID = rw.WorkFlowID INNER JOIN";
            sql = sql + " AD_UsersInRoles AS ur ON rw.RoleID = ur.RoleID INNER JOIN";
            sql = sql + " AD_User AS u ON ur.UserID = u.UserName";
            // Single quotes in the name are doubled so it stays one SQL string literal; note that
            // the join above matches ur.UserID against u.UserName.
            sql = sql + " WHERE     (u.UserName = '" + Session["Name"].ToString().Replace("'", "''") + "')";
            GvWfForStart.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("WorkFlowID", (System.Collections.Generic.Dictionary<string, string>)Session["Langs"]);
            GvWfForStart.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("WorkFlowName", (System.Collections.Generic.Dictionary<string, string>)Session["Langs"]);

            HyperLinkField hf = new HyperLinkField();
            hf.DataNavigateUrlFields = new string[] { "BeginURL", "WorkFlowID" };
            // Example: BeginURL "Start.aspx?x=1" and WorkFlowID 7 give "Start.aspx?x=1&wfid=7", so
            // this format expects BeginURL to already hold a "?".
            hf.DataNavigateUrlFormatString = "{0}&wfid={1}";
            hf.Text = CrmWinWebLib.Constants.Langs.GetLang("WFBegin", (System.Collections.Generic.Dictionary<string, string>)Session["Langs"]); ;
            this.GvWfForStart.Columns.Add(hf);

            CrmWinWebLib.DAO.PageDBUtil.ShowGridSQL(GvWfForStart, sql, "", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);


        }
    }
}
