namespace ReportChart.Charts
{
    public partial class SingleChart
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart1;

        protected global::System.Web.UI.WebControls.TextBox XMLTextBox;

        protected global::System.Web.UI.WebControls.TextBox SchemaTextBox;
    }
}
