using System;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 公司（分公司），AD_Branch 中以 BranchID 为键的一行；CorpID 是所属企业。
    /// </summary>
    public class Branch
    {
        private string _BranchID;
        private string _BranchName;
        private string _Description;
        private string _Manager;
        private string _CorpID;
        private DateTime _CreateDate;

        /// <summary>
        /// Excel 导入用：各属性由表头同名列填入；表中没有 CreateDate 列时为当前时间。
        /// </summary>
        public Branch()
        {
            _CreateDate = DateTime.Now;
        }

        /// <summary>
        /// 只设键和所属企业，不读数据库。
        /// </summary>
        public Branch(string branchId, string corpId)
        {
            _BranchID = branchId;
            _CorpID = corpId;
        }

        /// <summary>
        /// 读取公司 id；没有这一行时各字段保持默认值。
        /// </summary>
        public Branch(string id)
        {
            _BranchID = id;
            DataTable dt = ParamSql.Query("select * from [AD_Branch] where BranchID=?", id);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _BranchName = dr["BranchName"].ToString();
                _Description = dr["Description"].ToString();
                _Manager = dr["Manager"].ToString();
                _CorpID = dr["CorpID"].ToString();
                _CreateDate = dr["CreateDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CreateDate"]);
            }
        }

        public string BranchID
        {
            get { return _BranchID; }
            set { _BranchID = value; }
        }

        public string BranchName
        {
            get { return _BranchName; }
            set { _BranchName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 负责人的用户名。
        /// </summary>
        public string Manager
        {
            get { return _Manager; }
            set { _Manager = value; }
        }

        /// <summary>
        /// 所属企业 AD_Corporation.CorporationID。
        /// </summary>
        public string CorpID
        {
            get { return _CorpID; }
            set { _CorpID = value; }
        }

        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        /// <summary>
        /// 新增，返回新增的行数；BranchID 为空时返回 0，出错写日志并返回 0。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(BranchID))
                {
                    return 0;
                }
                return ParamSql.Execute("insert into [AD_Branch] (BranchID,BranchName,Description,Manager,CorpID,CreateDate) values (?,?,?,?,?,?)",
                    BranchID, BranchName, Description, Manager, CorpID, CreateDate);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 按 BranchID 修改，返回改动的行数；出错写日志并返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                return ParamSql.Execute("update [AD_Branch] set BranchName=?,Description=?,Manager=?,CorpID=?,CreateDate=? where BranchID=?",
                    BranchName, Description, Manager, CorpID, CreateDate, BranchID);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }
    }
}
