namespace InfoPath.Entity
{
    /// <summary>
    /// 用户可登录的一个应用程序（AD_UsersInApplications）：UserID 是用户名。
    /// </summary>
    public class RoleApps
    {
        private string _AppID;
        private string _UserID;

        public string AppID
        {
            get { return _AppID; }
            set { _AppID = value; }
        }

        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
    }
}
