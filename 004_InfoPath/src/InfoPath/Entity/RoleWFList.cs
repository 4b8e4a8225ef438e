namespace InfoPath.Entity
{
    /// <summary>
    /// 角色可发起的一个工作流（RoleWFLists）：TableID 是 WorkFlowID。
    /// </summary>
    public class RoleWFList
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
