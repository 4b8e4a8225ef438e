using System.Data;
using InfoPath.Entity;

namespace ReportChart.Model
{
    /// <summary>
    /// 图表定义，Report_Chart 中以 ID 为键的一行（只读）。
    /// </summary>
    public class Report_Chart
    {
        private DataRow row;

        /// <summary>
        /// 读取图表 id；没有这一行时各字段为 null。
        /// </summary>
        public Report_Chart(string id)
        {
            ID = id;
            DataTable dt = ParamSql.Query("select * from [Report_Chart] where ID=?", id);
            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }
        }

        private string Field(string name)
        {
            return row == null ? null : row[name].ToString();
        }

        public string ID { get; private set; }

        // 图表名称、标题和类型
        public string ChartName { get { return Field("ChartName"); } }
        public string ChartTitle { get { return Field("ChartTitle"); } }
        public string ChartType { get { return Field("ChartType"); } }

        // 页面类型："Single"、"MultiSeries"、"CrossTable"
        public string PageType { get { return Field("PageType"); } }

        // 数据来源："Excel" 或 "XML" 时 SQL1 是数据文件的路径（见 GenChart.Data.cs）
        public string DataType { get { return Field("DataType"); } }

        // 外观
        public string Palette { get { return Field("Palette"); } }
        public string BackGradient { get { return Field("BackGradient"); } }
        public string BackHatch { get { return Field("BackHatch"); } }
        public string BorderlineDash { get { return Field("BorderlineDash"); } }
        public string BackColor { get { return Field("BackColor"); } }
        public string BackImage { get { return Field("BackImage"); } }
        public string Width { get { return Field("Width"); } }
        public string Height { get { return Field("Height"); } }

        // 取数的 SQL 语句（存在表中，原样执行）
        public string SQL1 { get { return Field("SQL1"); } }
        public string SQL2 { get { return Field("SQL2"); } }
        public string SQL3 { get { return Field("SQL3"); } }
        public string DetailSQL1 { get { return Field("DetailSQL1"); } }

        // 系列 1-3 的图例文字、图形类型、X 列和 Y 列
        public string Series1 { get { return Field("Series1"); } }
        public string Series2 { get { return Field("Series2"); } }
        public string Series3 { get { return Field("Series3"); } }
        public string SeriesType1 { get { return Field("SeriesType1"); } }
        public string SeriesType2 { get { return Field("SeriesType2"); } }
        public string SeriesType3 { get { return Field("SeriesType3"); } }
        public string xField1 { get { return Field("xField1"); } }
        public string xField2 { get { return Field("xField2"); } }
        public string xField3 { get { return Field("xField3"); } }
        public string yFields1 { get { return Field("yFields1"); } }
        public string yFields2 { get { return Field("yFields2"); } }
        public string yFields3 { get { return Field("yFields3"); } }

        // 交叉表的系列分组列、明细图的字段
        public string seriesGroupByField1 { get { return Field("seriesGroupByField1"); } }
        public string otherFields1 { get { return Field("otherFields1"); } }
    }
}
