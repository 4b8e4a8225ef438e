namespace InfoPath.Inside
{
    using CrmWinWebLib.Constants;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// 首页：可发起的工作流 (FlowForStart1) 和等待当前用户审批的工作流实例 (NextMan1..NextMan10)，
    /// 实例链接到记录的审批表单 (GridContentAdd 的 Approve1)。
    /// </summary>
    public class Home : Page
    {
        protected GridView GvWfForApprove;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Dictionary<string, string> dictionary = (Dictionary<string, string>)Session["Langs"];
                GvWfForApprove.Columns[0].HeaderText = Langs.GetLang("WorkFlowName", dictionary);
                GvWfForApprove.Columns[1].HeaderText = Langs.GetLang("NodeName", dictionary);
                ((HyperLinkField)GvWfForApprove.Columns[2]).Text = Langs.GetLang("WFApprove", dictionary);
                // 记录表单是流程的 BeginURL (mode=add) 以编辑模式打开，带上 Approve.ascx 读取的 wfid、wfinsid、position
                GvWfForApprove.DataSource = InfoPath.Entity.ParamSql.Query("select w.WorkFlowName, i.NodeName, replace(w.BeginURL, 'mode=add', 'mode=edit') as URL, i.ContentID, i.WorkFlowID, i.WFInstanceID, i.Position"
                    + " from WorkFlowInstance i inner join WorkFlow w on i.WorkFlowID = w.WorkFlowID"
                    + " where ? in (i.NextMan1, i.NextMan2, i.NextMan3, i.NextMan4, i.NextMan5, i.NextMan6, i.NextMan7, i.NextMan8, i.NextMan9, i.NextMan10)", Session["Name"].ToString());
                GvWfForApprove.DataBind();
            }
        }
    }
}
