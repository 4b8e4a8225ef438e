namespace InfoPath.VisualJS
{
    public partial class SaveToDB
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
