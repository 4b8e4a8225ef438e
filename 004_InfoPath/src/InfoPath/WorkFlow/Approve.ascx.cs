/*
 * User control that records an approver's decision on one workflow instance. The query string
 * supplies wfid, wfinsid, id and position, and Session "Name" is the current approver. On a pass,
 * the instance either counts one more approval at the current position or moves on to the next
 * position. Moving on fills the NextMan columns with that position's approvers and archives the
 * instance when no later position exists. A reject writes only the audit row. Every query is built
 * as text, with SqlText doubling single quotes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using InfoPath.Entity;

namespace InfoPath.WorkFlow
{
    public class Approve : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.TextBox Auditor;
        protected System.Web.UI.WebControls.TextBox AuditDate;
        protected System.Web.UI.WebControls.RadioButtonList IsPass;
        protected System.Web.UI.WebControls.TextBox AuditMemo;
        protected System.Web.UI.WebControls.Button btnApprove;

        /// <summary>
        /// Runs on every request, postbacks included, so the audit date is reset to the current
        /// time on each round trip. The auditor name always comes from Session "Name".
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            AuditDate.Text = DateTime.Now.ToString();
            AuditDate.Enabled = false;

            Auditor.Text =Session["Name"].ToString();
            Auditor.Enabled = false;
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Index 0 counts as a pass. Any other index counts as a reject, including -1 when
            // nothing is selected.
            if (IsPass.SelectedIndex == 0)
            {
                //通过
                GoNextFlow(Request.QueryString["wfid"], Request.QueryString["wfinsid"], Request.QueryString["id"], Convert.ToInt32(Request.QueryString["position"]));
            }
            else
            { 
              //不通过,保存审核情况，关闭审核功能
                SaveWorkFlowApprove(Request.QueryString["wfid"], Request.QueryString["wfinsid"],"N");
            }

            // The confirmation is shown after either branch.
            CrmWinWebLib.JS.Script.Show("已签收。");
        }
        /// <summary>
        /// 流程继续，
        /// </summary>
        /// <param name="wfid"></param>
        /// <param name="wfinsid"></param>
        /// <param name="id"></param>
        /// <param name="position"></param>
        private void GoNextFlow(string wfid, string wfinsid, string id,int position)
        {
           
                // GetPassNum already counts the current approval. If position 2 needs 3 distinct
                // approvers and PassNum is 1, then 2 < 3, so PassNum becomes 2 and the position
                // stays. For the next approver 3 < 3 is false, so the instance moves to position
                // 3.
                if (GetPassNum(wfinsid,position) < GetAppNumByPosition(wfid, position)) //根据职位判断
                {
                    //删除自己，NextMan-X
                    DeleteMe(wfinsid);

                    AddPassNum(wfinsid);

                    ChangeState(wfinsid, "审批中");
                }
                else
                {
                    //Position+1,PassNum初始化为0
                    //删除自己，NextMan-X
                    DeleteMe(wfinsid);

                    // Advances Position and resets PassNum to 0 in one statement, so the next
                    // position starts its count from zero.
                    AddPositionZeroPassNum(wfinsid);

                    // nextMans is a field that SaveNextMan fills, so it must be a fresh list
                    // before each call.
                    nextMans = new List<string>();
                    // Uses the parameter plus one, which matches the Position value just written
                    // to the database.
                    SaveNextMan(wfid, wfinsid,position+1);

                    // When the approved position is the highest one defined for the workflow,
                    // SaveNextMan found nobody, and the instance is marked "存档".
                    if (position  == MaxPosition(wfid)) //如果后面没有人了,则直接归档
                    {
                        ChangeState(wfinsid, "存档");
                    }            
                }
                SaveWorkFlowApprove(wfid, wfinsid,"Y"); //勿必放在最后，因为对对Position的判断已经改变


        }
        /// <summary>
        /// 审批的最大级 
        /// </summary>
        /// <param name="wfid"></param>
        /// <returns></returns>
        private int MaxPosition(string wfid)
        {
            // Reads the highest Position defined among the workflow's detail rows.
            string sql = "select Max(Position) from WorkFlowDetail where WorkFlowID='" + SqlText(wfid) + "'";
            return Convert.ToInt32(CrmWinLib.DataBases.OleDbHelper.ExecuteScalar(CrmWinWebLib.DAO.Db.Conn, sql));
        }
        /// <summary>
        /// 审核情况入库,
        /// </summary>
        /// <param name="wfid"></param>
        /// <param name="wfinsid"></param>
        private void SaveWorkFlowApprove(string wfid, string wfinsid,string pass)
        {
            // Auditor and AuditDate are read from the disabled text boxes that Page_Load filled.
            // pass is "Y" or "N".
            string sql = "insert into  WorkFlowApprove (WorkFlowID,WFInstanceID,Auditor,AuditDate,IsPass,AuditMemo) values ( ";
            sql += "'" + SqlText(wfid) + "',";
            sql += "'" + SqlText(wfinsid) + "',";
            sql += "'" + SqlText(Auditor.Text) + "',";
            sql += "'" + SqlText(AuditDate.Text) + "',";
            sql += "'" + SqlText(pass) + "',";
            sql += "'" + SqlText(AuditMemo.Text) + "')";
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
        }

        private void AddPositionZeroPassNum(string wfinsid)
        {
            string sql = "update WorkFlowInstance set Position=Position+1 ,PassNum=0 where WFInstanceID='" + SqlText(wfinsid) + "'";
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
        }
        /// <summary>
        /// 改变当前流程状态,
        /// </summary>
        /// <param name="wfinsid"></param>
        private void ChangeState(string wfinsid,string state)
        {
            string sql = "update WorkFlowInstance set state='" + SqlText(state) + "' where WFInstanceID='" + SqlText(wfinsid) + "'";
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
        }
        /// <summary>
        /// Holds the approvers that SaveNextMan collects. Only GoNextFlow assigns it, so it is null
        /// until that method has run.
        /// </summary>
        List<string> nextMans;
        private void SaveNextMan(string wfid, string wfinsid,int position)
        {
            string sql;
            // Every detail row at the given position adds an approver. Role types are resolved
            // from the current user's name through the WF helpers, "指定人" uses the Auditor column
            // as written, and unknown types add nobody.
            sql = "select Auditor,AuditorType,NodeName from WorkFlowDetail where WorkFlowID='" + SqlText(wfid) +"' and Position=" + position;
            OleDbDataReader dr = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sql);
            string nodeName = "";
            while (dr.Read())
            {
                if (dr["AuditorType"].ToString() == "直接上级")
                {
                    nextMans.Add(InfoPath.Entity.WF.GetUpman(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "总公司经理")
                {
                    nextMans.Add(InfoPath.Entity.WF.GetBoss(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "部门经理")
                {
                    nextMans.Add(InfoPath.Entity.WF.GetDepMNG(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "公司经理")
                {
                    nextMans.Add(InfoPath.Entity.WF.GetBMNG(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "指定人")
                {
                    nextMans.Add(dr["Auditor"].ToString());
                }
                // When several rows exist, the node name of the last row read is the one saved.
                nodeName = dr["NodeName"].ToString();
            }

            // Names go into NextMan1, NextMan2 and so on in reader order. Two names give
            // NextMan1='a',NextMan2='b'. Unlike GetAppNumByPosition, duplicate names are not
            // removed here.
            if (nextMans.Count > 0) 
            {
                sql = "update WorkFlowInstance set NodeName='" + SqlText(nodeName) + "',";
                for (int i = 0; i < nextMans.Count; i++)
                {
                    // The last assignment gets no trailing comma, so the WHERE clause can follow
                    // directly.
                    if (i == nextMans.Count - 1)  //如果是最后一个加不加逗号
                        sql += "NextMan" + (i + 1) + "='" + SqlText(nextMans[i]) + "'";
                    else
                        sql += "NextMan" + (i + 1) + "='" + SqlText(nextMans[i]) + "',";
                }
                sql += " where WFInstanceID='" + SqlText(wfinsid) + "'";
            }
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
        }
        /// <summary>
        /// 删除自己
        /// </summary>
        /// <param name="wfinsid"></param>
        private void DeleteMe(string wfinsid)
        {
            string sql;
            // Ten statements are run as one batch. Each clears its slot only when that slot holds
            // the current user, so the other approvers' slots are kept.
            sql = "update WorkFlowInstance set NextMan1='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan1='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan2='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan2='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan3='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan3='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan4='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan4='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan5='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan5='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan6='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan6='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan7='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan7='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan8='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan8='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan9='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan9='" + SqlText(Session["Name"].ToString()) + "';";
            sql += "update WorkFlowInstance set NextMan10='' where WFInstanceID='" + SqlText(wfinsid) + "' and NextMan10='" + SqlText(Session["Name"].ToString()) + "';";
            CrmWinLib.DataBases.OleDbHelper.ExecuteList(CrmWinWebLib.DAO.Db.Conn, sql);
        }
        /// <summary>
        /// 获得当前的处理数量。
        /// </summary>
        /// <param name="wfinsid"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private int GetPassNum(string wfinsid,int position)
        {
            // The position parameter is not used in the query. The result is the stored PassNum
            // plus one, which counts the approval now being made.
            string sql = "select PassNum+1 from WorkFlowInstance where WFInstanceID='" + SqlText(wfinsid) + "'";
            return Convert.ToInt32(CrmWinLib.DataBases.OleDbHelper.ExecuteScalar(CrmWinWebLib.DAO.Db.Conn, sql));
        }
        /// <summary>
        /// 根据职位获得审批的总人数，职位一样
        /// </summary>
        /// <param name="wfid"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private int GetAppNumByPosition(string wfid, int position)
        {
            string sql;
            // Counts distinct approvers at this position, resolving role types relative to the
            // current user. If a role resolves to the same person as a named approver, that person
            // is counted once.
            sql ="select * from WorkFlowDetail where WorkFlowID='" + SqlText(wfid) + "' and position=" + position;
            OleDbDataReader dr = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sql);
            List<string> peoples = new List<string>();
            while (dr.Read())
            {
                if (dr["AuditorType"].ToString() == "直接上级")
                {
                    if (!peoples.Contains(InfoPath.Entity.WF.GetUpman(Session["Name"].ToString()))) //去掉相同的
                        peoples.Add(InfoPath.Entity.WF.GetUpman(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "总公司经理")
                {
                    if (!peoples.Contains(Entity.WF.GetBoss(Session["Name"].ToString()))) //去掉相同的
                    peoples.Add(Entity.WF.GetBoss(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "部门经理")
                {
                    if (!peoples.Contains(Entity.WF.GetDepMNG(Session["Name"].ToString()))) //去掉相同的
                    peoples.Add(Entity.WF.GetDepMNG(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "公司经理")
                {
                    if (!peoples.Contains(Entity.WF.GetBMNG(Session["Name"].ToString()))) //去掉相同的
                    peoples.Add(Entity.WF.GetBMNG(Session["Name"].ToString()));
                }
                if (dr["AuditorType"].ToString() == "指定人")
                {
                    if (!peoples.Contains(dr["Auditor"].ToString())) //去掉相同的
                    peoples.Add(dr["Auditor"].ToString());
                }
                
            }
            // Three rows whose approvers resolve to A, B and A return 2.
            return peoples.Count;
        }
        private void AddPassNum(string wfinsid)
        {
            string sql = "update WorkFlowInstance set PassNum=PassNum+1 where WFInstanceID='" + SqlText(wfinsid) + "'";
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
        }

        /// <summary>
        /// Doubles single quotes for use inside SQL string literals. Null becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
