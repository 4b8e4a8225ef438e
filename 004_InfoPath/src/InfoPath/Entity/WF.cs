using System;
using System.Collections.Generic;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 工作流实例（WorkFlowInstance）和审批人的查找。审批人类型与 WorkFlow/Approve.ascx.cs 相同：
    /// 直接上级、部门经理、公司经理（分支机构经理）、总公司经理、指定人。
    /// </summary>
    public class WF
    {
        public WF()
        {
        }

        /// <summary>
        /// 为内容 contentId 发起工作流 wfId：新建一个状态为"审批中"的实例，停在第一个审批节点
        /// （WorkFlowDetail 中最小的 Position），PassNum 为 0，NextMan1..10 是这个节点的审批人
        /// （按发起人 userName 找上级、经理）。出错时写日志。
        /// </summary>
        public void NewWFInstance(string wfId, string contentId, string userName)
        {
            try
            {
                object first = ParamSql.Scalar("select min(Position) from [WorkFlowDetail] where WorkFlowID=?", wfId);
                int position = (first == null || first == DBNull.Value) ? 1 : Convert.ToInt32(first);

                List<string> nextMans = new List<string>();
                string nodeName = "";
                foreach (DataRow dr in ParamSql.Query("select Auditor,AuditorType,NodeName from [WorkFlowDetail] where WorkFlowID=? and Position=?", wfId, position).Rows)
                {
                    string man = GetAuditor(dr["AuditorType"].ToString(), dr["Auditor"].ToString(), userName);
                    if (man != null && nextMans.Count < 10)
                    {
                        nextMans.Add(man);
                    }
                    nodeName = dr["NodeName"].ToString();
                }

                string sql = "insert into [WorkFlowInstance] (WFInstanceID,WorkFlowID,ContentID,State,Position,PassNum,NodeName";
                string values = "?,?,?,?,?,?,?";
                List<object> args = new List<object>();
                args.Add(Guid.NewGuid().ToString());
                args.Add(wfId);
                args.Add(contentId);
                args.Add("审批中");
                args.Add(position);
                args.Add(0);
                args.Add(nodeName);
                for (int i = 0; i < nextMans.Count; i++)
                {
                    sql += ",NextMan" + (i + 1);
                    values += ",?";
                    args.Add(nextMans[i]);
                }
                ParamSql.Execute(sql + ") values (" + values + ")", args.ToArray());
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), userName);
            }
        }

        private static string GetAuditor(string auditorType, string auditor, string userName)
        {
            switch (auditorType)
            {
                case "直接上级": return GetUpman(userName);
                case "总公司经理": return GetBoss(userName);
                case "部门经理": return GetDepMNG(userName);
                case "公司经理": return GetBMNG(userName);
                case "指定人": return auditor;
            }
            return null;
        }

        /// <summary>
        /// 直接上级：用户的 AD_User.Manager。
        /// </summary>
        public static string GetUpman(string userName)
        {
            return Lookup("select Manager from [AD_User] where UserName=?", userName);
        }

        /// <summary>
        /// 总公司经理：用户所属公司的 AD_Corporation.Manager。
        /// </summary>
        public static string GetBoss(string userName)
        {
            return Lookup("select c.Manager from [AD_Corporation] c inner join [AD_User] u on c.CorporationID=u.CorpID where u.UserName=?", userName);
        }

        /// <summary>
        /// 部门经理：用户所属部门的 AD_Dept.Manager。
        /// </summary>
        public static string GetDepMNG(string userName)
        {
            return Lookup("select d.Manager from [AD_Dept] d inner join [AD_User] u on d.DeptID=u.DeptID where u.UserName=?", userName);
        }

        /// <summary>
        /// 公司经理：用户所属分支机构的 AD_Branch.Manager。
        /// </summary>
        public static string GetBMNG(string userName)
        {
            return Lookup("select b.Manager from [AD_Branch] b inner join [AD_User] u on b.BranchID=u.BranchID where u.UserName=?", userName);
        }

        /// <summary>
        /// 没有这个人（用户、部门等不存在或未设经理）时返回空串。
        /// </summary>
        private static string Lookup(string sql, string userName)
        {
            try
            {
                object man = ParamSql.Scalar(sql, userName);
                return man == null ? "" : man.ToString();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "InfoPath.Entity.WF", userName);
                return "";
            }
        }
    }
}
