using System;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 角色对一个菜单项（AD_TreeItem.id）的访问级别，AD_RoleLists 中的一行。
    /// </summary>
    public class RoleList
    {
        private string _RoleID;
        private string _TableID;
        private int _AccessLevel;

        public RoleList()
        {
        }

        /// <summary>
        /// 读取角色 roleId 对菜单项 tableId 的那一行；没有这一行时 AccessLevel 为 0。
        /// </summary>
        public RoleList(string roleId, string tableId)
        {
            RoleID = roleId;
            TableID = tableId;
            try
            {
                object level = ParamSql.Scalar("select AccessLevel from [AD_RoleLists] where RoleID=? and TableID=?", roleId, tableId);
                if (level != null && level != DBNull.Value)
                {
                    AccessLevel = Convert.ToInt32(level);
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
            }
        }

        public string RoleID
        {
            get { return _RoleID; }
            set { _RoleID = value; }
        }

        /// <summary>
        /// 菜单项 AD_TreeItem.id。
        /// </summary>
        public string TableID
        {
            get { return _TableID; }
            set { _TableID = value; }
        }

        /// <summary>
        /// 访问级别 0-8，即 Role.GetRole 的返回值。
        /// </summary>
        public int AccessLevel
        {
            get { return _AccessLevel; }
            set { _AccessLevel = value; }
        }

        /// <summary>
        /// 修改访问级别，返回改动的行数；出错写日志并返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                return ParamSql.Execute("update [AD_RoleLists] set AccessLevel=? where RoleID=? and TableID=?", AccessLevel, RoleID, TableID);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }
    }
}
