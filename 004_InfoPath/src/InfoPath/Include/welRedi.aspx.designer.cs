namespace InfoPath.Include
{
    public partial class WelRedi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
