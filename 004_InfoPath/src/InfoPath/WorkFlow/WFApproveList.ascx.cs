/*
 * User control that lists the approval records of one workflow instance in the wfApproveList grid.
 * The instance is taken from the "wfinsid" query parameter, or found from the "id" parameter
 * through PageDBUtil.GetNameByID. Column headers are localized from the session's language
 * dictionary, and paging settings also come from session.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
using System.Collections.Generic;
using CrmWinWebLib.Utils;

namespace InfoPath.WorkFlow
{
    public partial class WFApproveList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Builds the grid only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                LoadFW();
            }
        }
        private void LoadFW()
        {
            string sql = "";
            // "wfinsid" wins when both parameters are present; its single quotes are doubled
            // before being placed in the SQL literal. With neither parameter, sql stays an empty
            // string.
            if (Request.QueryString["wfinsid"] != null)
            {
                sql = "SELECT * from WorkFlowApprove ";
                sql += " WHERE  WFInstanceID='" + Request.QueryString["wfinsid"].Replace("'", "''") + "'";
            }
            else if (Request.QueryString["id"] != null)
            {
                sql = "SELECT * from WorkFlowApprove ";
                sql += " WHERE  WFInstanceID='" + PageDBUtil.GetNameByID(Request.QueryString["id"], "ContentID", "WFInstanceID", "WorkFlowInstance") + "'";
            }
            // Assumes the grid has at least four columns, in the order auditor, date, pass flag,
            // memo.
            wfApproveList.Columns[0].HeaderText = Langs.GetLang("Auditor", (Dictionary<string, string>)Session["Langs"]);
            wfApproveList.Columns[1].HeaderText = Langs.GetLang("AuditDate", (Dictionary<string, string>)Session["Langs"]);
            wfApproveList.Columns[2].HeaderText = Langs.GetLang("IsPass", (Dictionary<string, string>)Session["Langs"]);
            wfApproveList.Columns[3].HeaderText = Langs.GetLang("AuditMemo", (Dictionary<string, string>)Session["Langs"]);
            // Session["PageSize"] and Session["PagerButtons"] must already be set, or the
            // conversion and cast fail.
            PageDBUtil.ShowGridSQL(wfApproveList, sql, "", Convert.ToInt32(Session["PageSize"].ToString()), (System.Web.UI.WebControls.PagerButtons)Session["PagerButtons"]);
        }
    }
}
