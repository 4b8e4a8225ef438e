using System;
using System.Collections.Generic;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 角色，AD_Role 中以 RoleID 为键的一行；RoleLS 是它对各菜单项的访问级别（AD_RoleLists），
    /// RoleWFLS 是它可发起的工作流（RoleWFLists），RoleEmpLS 是它的用户（AD_UsersInRoles）。
    /// </summary>
    public class Role
    {
        private string _RoleID;
        private string _RoleName;
        private string _Description;
        private int _RoleLevel;
        private List<RoleList> _RoleLS = new List<RoleList>();
        private List<RoleWFList> _RoleWFLS = new List<RoleWFList>();
        private List<RoleEmpList> _RoleEmpLS = new List<RoleEmpList>();

        /// <summary>
        /// 只设键和名称，不读数据库。
        /// </summary>
        public Role(string id, string name)
        {
            _RoleID = id;
            _RoleName = name;
        }

        /// <summary>
        /// 读取角色 id；没有这一行时各字段保持默认值。三个列表要另外用 BindTree 等读取。
        /// </summary>
        public Role(string id)
        {
            _RoleID = id;
            try
            {
                DataTable dt = ParamSql.Query("select * from [AD_Role] where RoleID=?", id);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    _RoleName = dr["RoleName"].ToString();
                    Description = dr["Description"].ToString();
                    RoleLevel = dr["RoleLevel"] == DBNull.Value ? 0 : Convert.ToInt32(dr["RoleLevel"]);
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
        }

        public string RoleName
        {
            get { return _RoleName; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 角色的默认访问级别 0-8（RoleAdd 的单选列表）。
        /// </summary>
        public int RoleLevel
        {
            get { return _RoleLevel; }
            set { _RoleLevel = value; }
        }

        public List<RoleList> RoleLS
        {
            get { return _RoleLS; }
        }

        public List<RoleWFList> RoleWFLS
        {
            get { return _RoleWFLS; }
        }

        public List<RoleEmpList> RoleEmpLS
        {
            get { return _RoleEmpLS; }
        }

        /// <summary>
        /// 用户对一个菜单项的访问级别：tableName 是 AD_TreeItem.id（调用处用 GetNameByID 由 ename 查得）。
        /// 用户属于多个角色时取其中最高的级别；没有任何角色授权这个菜单项时返回 0（无权限）。
        /// 级别的含义由各调用页面解释：0 无权限，1 只读，数值越大权限越多，最高 8。
        /// </summary>
        public static int GetRole(string userName, string tableName)
        {
            try
            {
                object level = ParamSql.Scalar("select max(rl.AccessLevel) from [AD_RoleLists] rl inner join [AD_UsersInRoles] ur on rl.RoleID=ur.RoleID where ur.UserID=? and rl.TableID=?",
                    userName, tableName);
                if (level == null || level == DBNull.Value)
                {
                    return 0;
                }
                return Convert.ToInt32(level);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "InfoPath.Entity.Role.GetRole", userName);
                return 0;
            }
        }

        /// <summary>
        /// 读取角色 id 对各菜单项的访问级别到 RoleLS。
        /// </summary>
        public void BindTree(string id)
        {
            RoleLS.Clear();
            foreach (DataRow dr in ParamSql.Query("select RoleID,TableID,AccessLevel from [AD_RoleLists] where RoleID=?", id).Rows)
            {
                RoleList item = new RoleList();
                item.RoleID = dr["RoleID"].ToString();
                item.TableID = dr["TableID"].ToString();
                item.AccessLevel = dr["AccessLevel"] == DBNull.Value ? 0 : Convert.ToInt32(dr["AccessLevel"]);
                RoleLS.Add(item);
            }
        }

        /// <summary>
        /// 读取角色 id 可发起的工作流到 RoleWFLS。
        /// </summary>
        public void BindWFTree(string id)
        {
            RoleWFLS.Clear();
            foreach (DataRow dr in ParamSql.Query("select RoleID,WorkFlowID from [RoleWFLists] where RoleID=?", id).Rows)
            {
                RoleWFList item = new RoleWFList();
                item.RoleID = dr["RoleID"].ToString();
                item.TableID = dr["WorkFlowID"].ToString();
                RoleWFLS.Add(item);
            }
        }

        /// <summary>
        /// 读取角色 id 的用户到 RoleEmpLS。
        /// </summary>
        public void BindEmpTree(string id)
        {
            RoleEmpLS.Clear();
            foreach (DataRow dr in ParamSql.Query("select RoleID,UserID from [AD_UsersInRoles] where RoleID=?", id).Rows)
            {
                RoleEmpList item = new RoleEmpList();
                item.RoleID = dr["RoleID"].ToString();
                item.TableID = dr["UserID"].ToString();
                RoleEmpLS.Add(item);
            }
        }

        /// <summary>
        /// 新增角色和三个列表。RoleID 或 RoleName 为空、或出错（如 RoleID 已存在）时返回 0。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(RoleID) || string.IsNullOrEmpty(RoleName))
                {
                    return 0;
                }
                int result = ParamSql.Execute("insert into [AD_Role] (RoleID,RoleName,RoleLevel,Description) values (?,?,?,?)",
                    RoleID, RoleName, RoleLevel, Description);
                SaveLists();
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 修改角色，三个列表整体换成当前内容。返回改动的角色行数；出错时返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                if (string.IsNullOrEmpty(RoleID) || string.IsNullOrEmpty(RoleName))
                {
                    return 0;
                }
                int result = ParamSql.Execute("update [AD_Role] set RoleName=?,RoleLevel=?,Description=? where RoleID=?",
                    RoleName, RoleLevel, Description, RoleID);
                DeleteLists(RoleID);
                SaveLists();
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 删除角色 roleID 和它的三个列表。
        /// </summary>
        public static void Delete(string roleID)
        {
            DeleteLists(roleID);
            ParamSql.Execute("delete from [AD_Role] where RoleID=?", roleID);
        }

        private static void DeleteLists(string roleID)
        {
            ParamSql.Execute("delete from [AD_RoleLists] where RoleID=?", roleID);
            ParamSql.Execute("delete from [RoleWFLists] where RoleID=?", roleID);
            ParamSql.Execute("delete from [AD_UsersInRoles] where RoleID=?", roleID);
        }

        private void SaveLists()
        {
            foreach (RoleList item in RoleLS)
            {
                ParamSql.Execute("insert into [AD_RoleLists] (RoleID,TableID,AccessLevel) values (?,?,?)", RoleID, item.TableID, item.AccessLevel);
            }
            foreach (RoleWFList item in RoleWFLS)
            {
                ParamSql.Execute("insert into [RoleWFLists] (RoleID,WorkFlowID) values (?,?)", RoleID, item.TableID);
            }
            foreach (RoleEmpList item in RoleEmpLS)
            {
                ParamSql.Execute("insert into [AD_UsersInRoles] (RoleID,UserID) values (?,?)", RoleID, item.TableID);
            }
        }
    }
}
