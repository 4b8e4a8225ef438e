using System;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 部门，AD_Dept 中以 DeptID 为键的一行；CorpID、BranchID1 是所属企业和公司，DeptFatherID 是上级部门。
    /// </summary>
    public class Dept
    {
        private string _DeptID;
        private string _DeptName;
        private string _Description;
        private string _Manager;
        private string _CorpID;
        private string _BranchID1;
        private string _DeptFatherID;
        private DateTime _CreateDate;

        /// <summary>
        /// Excel 导入用：各属性由表头同名列填入；表中没有 CreateDate 列时为当前时间。
        /// </summary>
        public Dept()
        {
            _CreateDate = DateTime.Now;
        }

        /// <summary>
        /// 只设键、所属企业、公司和上级部门，不读数据库。
        /// </summary>
        public Dept(string deptId, string corpId, string branchId, string fatherId)
        {
            _DeptID = deptId;
            _CorpID = corpId;
            _BranchID1 = branchId;
            _DeptFatherID = fatherId;
        }

        /// <summary>
        /// 读取部门 id；没有这一行时各字段保持默认值。
        /// </summary>
        public Dept(string id)
        {
            _DeptID = id;
            DataTable dt = ParamSql.Query("select * from [AD_Dept] where DeptID=?", id);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _DeptName = dr["DeptName"].ToString();
                _Description = dr["Description"].ToString();
                _Manager = dr["Manager"].ToString();
                _CorpID = dr["CorpID"].ToString();
                _BranchID1 = dr["BranchID1"].ToString();
                _DeptFatherID = dr["DeptFatherID"].ToString();
                _CreateDate = dr["CreateDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CreateDate"]);
            }
        }

        public string DeptID
        {
            get { return _DeptID; }
            set { _DeptID = value; }
        }

        public string DeptName
        {
            get { return _DeptName; }
            set { _DeptName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 部门经理的用户名。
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

        /// <summary>
        /// 所属公司 AD_Branch.BranchID（列名 BranchID1）。
        /// </summary>
        public string BranchID1
        {
            get { return _BranchID1; }
            set { _BranchID1 = value; }
        }

        /// <summary>
        /// 上级部门 AD_Dept.DeptID。
        /// </summary>
        public string DeptFatherID
        {
            get { return _DeptFatherID; }
            set { _DeptFatherID = value; }
        }

        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        /// <summary>
        /// 新增，返回新增的行数；DeptID 为空时返回 0，出错写日志并返回 0。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(DeptID))
                {
                    return 0;
                }
                return ParamSql.Execute("insert into [AD_Dept] (DeptID,DeptName,Description,Manager,CorpID,BranchID1,DeptFatherID,CreateDate) values (?,?,?,?,?,?,?,?)",
                    DeptID, DeptName, Description, Manager, CorpID, BranchID1, DeptFatherID, CreateDate);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 按 DeptID 修改，返回改动的行数；出错写日志并返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                return ParamSql.Execute("update [AD_Dept] set DeptName=?,Description=?,Manager=?,CorpID=?,BranchID1=?,DeptFatherID=?,CreateDate=? where DeptID=?",
                    DeptName, Description, Manager, CorpID, BranchID1, DeptFatherID, CreateDate, DeptID);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }
    }
}
