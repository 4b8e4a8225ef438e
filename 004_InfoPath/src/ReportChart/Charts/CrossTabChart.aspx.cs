/*
 * Draws a chart for the report chart whose ID comes from the query string, using "2" when ID is
 * absent. The ID builds a Report_Chart, which GenChart.BuildChart uses to fill Chart1.
 */
using System;
using System.Web.UI.DataVisualization.Charting;
using ReportChart.Model;

namespace ReportChart.Charts
{
    public class CrossTabChart : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.DataVisualization.Charting.Chart Chart1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a missing ID uses the default, so "ID=" passes an empty string to GetChart.
            if (Request.QueryString["ID"] != null)
            {
                GetChart(Request.QueryString["ID"]);
            }
            else
            {
                //给默认的信息
                GetChart("2");
            }
        }
        private void GetChart(string id)
        {
            Report_Chart ch = new Report_Chart(id);
            GenChart.BuildChart(Chart1, ch);
        }
    }
}
