namespace InfoPath.WorkFlow
{
    public partial class FlowForStart
    {
        protected global::System.Web.UI.WebControls.GridView GvWfForStart;
    }
}
