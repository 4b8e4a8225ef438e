using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using InfoPath.Utils;

namespace ReportChart.Model
{
    /// <summary>
    /// 数据来自文件的图表（DataType 为 "Excel" 或 "XML"）：SQL1 是文件路径（相对路径按网站映射），
    /// xField1 是 X 轴列，其余各列各成一个系列，其余设置同单系列图表。
    /// </summary>
    public partial class GenChart
    {
        /// <summary>
        /// Excel 工作簿的 Sheet1，第一行为表头。
        /// </summary>
        internal static void GenExcelChart(Chart Chart1, Report_Chart cht)
        {
            GenTableChart(Chart1, cht, ExcelHelper.ReadExcel(DataFile(cht.SQL1)));
        }

        /// <summary>
        /// DataSet 格式的 XML 文件（如 SingleChart 页显示的 ExportSeriesValues 结果）的第一个表。
        /// </summary>
        internal static void GenXMLChart(Chart Chart1, Report_Chart cht)
        {
            DataSet ds = new DataSet();
            // 按数据推断列类型，数值列才成为系列。
            ds.ReadXml(DataFile(cht.SQL1), XmlReadMode.InferTypedSchema);
            GenTableChart(Chart1, cht, ds.Tables[0]);
        }

        private static string DataFile(string path)
        {
            if (Path.IsPathRooted(path) || HttpContext.Current == null)
            {
                return path;
            }
            return HttpContext.Current.Server.MapPath(path);
        }

        private static void GenTableChart(Chart Chart1, Report_Chart cht, DataTable dt)
        {
            DataTableReader dr = dt.CreateDataReader();
            Chart1.DataBindTable(dr, cht.xField1);
            Chart1.Height = Convert.ToInt32(cht.Height);
            Chart1.Width = Convert.ToInt32(cht.Width);
            Chart1.BackColor = System.Drawing.ColorTranslator.FromHtml(cht.BackColor);
            Chart1.AlternateText = cht.ChartName;
            Chart1.BackImage = cht.BackImage;
            Chart1.Titles[0].Text = cht.ChartName;
            Chart1.Titles[1].Text = cht.ChartTitle;
            ChartType(Chart1, cht);
            ChartPalette(Chart1, cht);
            ChartBackGradient(Chart1, cht);
            ChartBackHatch(Chart1, cht);
            ChartBorderlineDash(Chart1, cht);
            for (int i = 0; i < Chart1.Series.Count; i++)
            {
                Chart1.Series[i].ToolTip = Chart1.Series[i].Name + "  #AXISLABEL : #VAL : #PERCENT ";
                Chart1.Series[i].IsValueShownAsLabel = true;
                Chart1.Series[i].IsVisibleInLegend = true;
                Chart1.Series[i].IsXValueIndexed = true;
            }
            LegendInfo(Chart1);
            Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
            Chart1.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = true;
            Chart1.ChartAreas[0].AxisY.IsInterlaced = true;
            Chart1.ChartAreas[0].AxisX.IsLabelAutoFit = true;
            dr.Close();
        }
    }
}
