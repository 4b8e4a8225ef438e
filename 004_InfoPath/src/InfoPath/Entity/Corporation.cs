using System;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 企业（总公司），AD_Corporation 中以 CorporationID 为键的一行。
    /// </summary>
    public class Corporation
    {
        private string _CorporationID;
        private string _CorporationName;
        private string _Description;
        private string _Manager;
        private DateTime _CreateDate;

        /// <summary>
        /// Excel 导入用：各属性由表头同名列填入；表中没有 CreateDate 列时为当前时间。
        /// </summary>
        public Corporation()
        {
            _CreateDate = DateTime.Now;
        }

        /// <summary>
        /// 只设键和名称，不读数据库。
        /// </summary>
        public Corporation(string id, string name)
        {
            _CorporationID = id;
            _CorporationName = name;
        }

        /// <summary>
        /// 读取企业 id；没有这一行时各字段保持默认值。
        /// </summary>
        public Corporation(string id)
        {
            _CorporationID = id;
            DataTable dt = ParamSql.Query("select * from [AD_Corporation] where CorporationID=?", id);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _CorporationName = dr["CorporationName"].ToString();
                _Description = dr["Description"].ToString();
                _Manager = dr["Manager"].ToString();
                _CreateDate = dr["CreateDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CreateDate"]);
            }
        }

        public string CorporationID
        {
            get { return _CorporationID; }
            set { _CorporationID = value; }
        }

        public string CorporationName
        {
            get { return _CorporationName; }
            set { _CorporationName = value; }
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

        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        /// <summary>
        /// 新增，返回新增的行数；CorporationID 为空时返回 0，出错写日志并返回 0。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(CorporationID))
                {
                    return 0;
                }
                return ParamSql.Execute("insert into [AD_Corporation] (CorporationID,CorporationName,Description,Manager,CreateDate) values (?,?,?,?,?)",
                    CorporationID, CorporationName, Description, Manager, CreateDate);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 按 CorporationID 修改，返回改动的行数；出错写日志并返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                return ParamSql.Execute("update [AD_Corporation] set CorporationName=?,Description=?,Manager=?,CreateDate=? where CorporationID=?",
                    CorporationName, Description, Manager, CreateDate, CorporationID);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }
    }
}
