namespace InfoPath.WorkFlow
{
    public partial class WFApproveList
    {
        protected global::System.Web.UI.WebControls.GridView wfApproveList;
    }
}
