/*
 * Loads the chart whose ID comes from the query string, or ID "1" when none is given, and draws it
 * into Chart1 through GenChart.BuildChart. The filled series are then exported as a DataSet whose
 * XML and schema go into two text boxes, so the chart must be built before the export.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;
namespace ReportChart.Charts
{
    public partial class SingleChart : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ID"] != null)
            {
                GetChart(Request.QueryString["ID"]);
            }
            else
            {
                GetChart("1");
            }
            DataSet ds = Chart1.DataManipulator.ExportSeriesValues();
            XMLTextBox.Text = ds.GetXml();
            SchemaTextBox.Text = ds.GetXmlSchema();

        }
        private void GetChart(string id)
        {
            Model.Report_Chart chart = new Model.Report_Chart(id);
            Model.GenChart.BuildChart(Chart1, chart);
        }

    }
}
