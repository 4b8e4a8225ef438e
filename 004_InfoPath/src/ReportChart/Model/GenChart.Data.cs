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
            GenReaderChart(Chart1, cht, dt.CreateDataReader());
        }
    }
}
