using System;
using System.Collections.Generic;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 应用程序，AD_Application 中以 ApplicationID 为键的一行；RoleLS 是它的菜单项
    /// （AD_TreeInApplication，RoleID 为 ApplicationID，TableID 为 TreeID 即 AD_TreeItem.id）。
    /// </summary>
    public class Application
    {
        private string _ApplicationID;
        private string _ApplicationName;
        private string _Description;
        private DateTime _CreateDate;
        private List<RoleList> _RoleLS = new List<RoleList>();

        /// <summary>
        /// Excel 导入用：各属性由表头同名列填入；表中没有 CreateDate 列时为当前时间。
        /// </summary>
        public Application()
        {
            _CreateDate = DateTime.Now;
        }

        /// <summary>
        /// 只设键和名称，不读数据库；CreateDate 为当前时间（Add 写入它，Edit 不改它）。
        /// </summary>
        public Application(string id, string name)
        {
            _ApplicationID = id;
            _ApplicationName = name;
            _CreateDate = DateTime.Now;
        }

        /// <summary>
        /// 读取应用程序 id；没有这一行时各字段保持默认值。菜单项要另外用 BindTree 读取。
        /// </summary>
        public Application(string id)
        {
            _ApplicationID = id;
            DataTable dt = ParamSql.Query("select * from [AD_Application] where ApplicationID=?", id);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _ApplicationName = dr["ApplicationName"].ToString();
                _Description = dr["Description"].ToString();
                _CreateDate = dr["CreateDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CreateDate"]);
            }
        }

        public string ApplicationID
        {
            get { return _ApplicationID; }
            set { _ApplicationID = value; }
        }

        public string ApplicationName
        {
            get { return _ApplicationName; }
            set { _ApplicationName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        /// <summary>
        /// 应用程序的菜单项：RoleID 为 ApplicationID，TableID 为 AD_TreeItem.id。
        /// </summary>
        public List<RoleList> RoleLS
        {
            get { return _RoleLS; }
        }

        /// <summary>
        /// 用应用程序 id 在 AD_TreeInApplication 中的菜单项重填 RoleLS。
        /// </summary>
        public void BindTree(string id)
        {
            RoleLS.Clear();
            foreach (DataRow dr in ParamSql.Query("select TreeID,ApplicationID from [AD_TreeInApplication] where ApplicationID=?", id).Rows)
            {
                RoleList item = new RoleList();
                item.RoleID = dr["ApplicationID"].ToString();
                item.TableID = dr["TreeID"].ToString();
                RoleLS.Add(item);
            }
        }

        /// <summary>
        /// 新增应用程序及 RoleLS 中的菜单项，返回新增的应用程序行数；ApplicationID 为空时返回 0，
        /// 出错写日志并返回 0。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(ApplicationID))
                {
                    return 0;
                }
                int result = ParamSql.Execute("insert into [AD_Application] (ApplicationID,ApplicationName,Description,CreateDate) values (?,?,?,?)",
                    ApplicationID, ApplicationName, Description, CreateDate);
                SaveTree();
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 按 ApplicationID 修改名称和说明（CreateDate 不变），并以 RoleLS 替换它的全部菜单项；
        /// 返回改动的应用程序行数，出错写日志并返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                int result = ParamSql.Execute("update [AD_Application] set ApplicationName=?,Description=? where ApplicationID=?",
                    ApplicationName, Description, ApplicationID);
                ParamSql.Execute("delete from [AD_TreeInApplication] where ApplicationID=?", ApplicationID);
                SaveTree();
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        private void SaveTree()
        {
            foreach (RoleList item in RoleLS)
            {
                ParamSql.Execute("insert into [AD_TreeInApplication] (TreeID,ApplicationID) values (?,?)", item.TableID, ApplicationID);
            }
        }
    }
}
