namespace InfoPath.Entity
{
    /// <summary>
    /// 角色中的一个用户（AD_UsersInRoles）：TableID 是用户名。
    /// </summary>
    public class RoleEmpList
    {
        private string _RoleID;
        private string _TableID;

        public string RoleID
        {
            get { return _RoleID; }
            set { _RoleID = value; }
        }

        public string TableID
        {
            get { return _TableID; }
            set { _TableID = value; }
        }
    }
}
