using System;
using System.Web.UI.WebControls;
using ReportChart.Model;

namespace ReportChart.Charts
{
    /// <summary>
    /// 钻取图表：Chart1 画 SQL1，点击其中一项，Chart2 画该项的明细 (DetailSQL1 按 xField1 取该项)。
    /// </summary>
    public class ClickChart : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.DataVisualization.Charting.Chart Chart1;
        protected System.Web.UI.DataVisualization.Charting.Chart Chart2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GenChart.GenMainChart(Chart1, new Report_Chart(Request.QueryString["ID"]));
            }
        }

        protected void Chart1_Click(object sender, ImageMapEventArgs e)
        {
            GenChart.GenDetailChart(Chart1, Chart2, new Report_Chart(Request.QueryString["ID"]), e.PostBackValue);
        }
    }
}
