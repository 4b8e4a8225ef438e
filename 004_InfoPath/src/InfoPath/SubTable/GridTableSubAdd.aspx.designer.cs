namespace InfoPath.SubTable
{
    public partial class GridTableSubAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
