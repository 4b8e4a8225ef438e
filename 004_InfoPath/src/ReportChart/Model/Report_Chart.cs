using System;
using System.Collections.Generic;
using System.Data;
using InfoPath.Entity;

namespace ReportChart.Model
{
    /// <summary>
    /// 图表定义，Report_Chart 中以 ID 为键的一行；Excel 导入时由表头同名列填入各属性，Add 写入新行。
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

        /// <summary>
        /// Excel 导入用：空行，各属性由表头同名列填入。
        /// </summary>
        public Report_Chart()
        {
            row = ParamSql.Query("select * from [Report_Chart] where 1=0").NewRow();
        }

        private string Field(string name)
        {
            return row == null ? null : row[name].ToString();
        }

        private void Set(string name, string value)
        {
            row[name] = value;
        }

        /// <summary>
        /// 作为新图表写入（ID 自动编号，CreateDate 为当前时间）；返回写入的行数。
        /// </summary>
        public int Add()
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (DataColumn col in row.Table.Columns)
            {
                if (col.ColumnName == "ID" || col.ColumnName == "CreateDate")
                {
                    continue;
                }
                names.Add("[" + col.ColumnName + "]");
                values.Add(row[col]);
            }
            names.Add("[CreateDate]");
            values.Add(DateTime.Now);
            return ParamSql.Execute("insert into [Report_Chart] (" + string.Join(",", names.ToArray()) + ") values ("
                + string.Join(",", names.ConvertAll(n => "?").ToArray()) + ")", values.ToArray());
        }

        /// <summary>
        /// 按 ID 改写这一行的各字段（CreateDate 不变）；返回改写的行数。
        /// </summary>
        public int Edit()
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (DataColumn col in row.Table.Columns)
            {
                if (col.ColumnName == "ID" || col.ColumnName == "CreateDate")
                {
                    continue;
                }
                names.Add("[" + col.ColumnName + "]=?");
                values.Add(row[col]);
            }
            values.Add(ID);
            return ParamSql.Execute("update [Report_Chart] set " + string.Join(",", names.ToArray()) + " where ID=?", values.ToArray());
        }

        public string ID { get; private set; }

        // 图表名称、标题和类型
        public string ChartName { get { return Field("ChartName"); } set { Set("ChartName", value); } }
        public string ChartTitle { get { return Field("ChartTitle"); } set { Set("ChartTitle", value); } }
        public string ChartType { get { return Field("ChartType"); } set { Set("ChartType", value); } }

        // 页面类型："Single"、"MultiSeries"、"CrossTable"
        public string PageType { get { return Field("PageType"); } set { Set("PageType", value); } }

        // 数据来源："Excel" 或 "XML" 时 SQL1 是数据文件的路径（见 GenChart.Data.cs）
        public string DataType { get { return Field("DataType"); } set { Set("DataType", value); } }

        // 外观
        public string Palette { get { return Field("Palette"); } set { Set("Palette", value); } }
        public string BackGradient { get { return Field("BackGradient"); } set { Set("BackGradient", value); } }
        public string BackHatch { get { return Field("BackHatch"); } set { Set("BackHatch", value); } }
        public string BorderlineDash { get { return Field("BorderlineDash"); } set { Set("BorderlineDash", value); } }
        public string BackColor { get { return Field("BackColor"); } set { Set("BackColor", value); } }
        public string BackImage { get { return Field("BackImage"); } set { Set("BackImage", value); } }
        public string Width { get { return Field("Width"); } set { Set("Width", value); } }
        public string Height { get { return Field("Height"); } set { Set("Height", value); } }

        // 取数的 SQL 语句（存在表中，原样执行）
        public string SQL1 { get { return Field("SQL1"); } set { Set("SQL1", value); } }
        public string SQL2 { get { return Field("SQL2"); } set { Set("SQL2", value); } }
        public string SQL3 { get { return Field("SQL3"); } set { Set("SQL3", value); } }
        public string DetailSQL1 { get { return Field("DetailSQL1"); } set { Set("DetailSQL1", value); } }

        // 系列 1-3 的图例文字、图形类型、X 列和 Y 列
        public string Series1 { get { return Field("Series1"); } set { Set("Series1", value); } }
        public string Series2 { get { return Field("Series2"); } set { Set("Series2", value); } }
        public string Series3 { get { return Field("Series3"); } set { Set("Series3", value); } }
        public string SeriesType1 { get { return Field("SeriesType1"); } set { Set("SeriesType1", value); } }
        public string SeriesType2 { get { return Field("SeriesType2"); } set { Set("SeriesType2", value); } }
        public string SeriesType3 { get { return Field("SeriesType3"); } set { Set("SeriesType3", value); } }
        public string xField1 { get { return Field("xField1"); } set { Set("xField1", value); } }
        public string xField2 { get { return Field("xField2"); } set { Set("xField2", value); } }
        public string xField3 { get { return Field("xField3"); } set { Set("xField3", value); } }
        public string yFields1 { get { return Field("yFields1"); } set { Set("yFields1", value); } }
        public string yFields2 { get { return Field("yFields2"); } set { Set("yFields2", value); } }
        public string yFields3 { get { return Field("yFields3"); } set { Set("yFields3", value); } }

        // 交叉表的系列分组列、明细图的字段
        public string seriesGroupByField1 { get { return Field("seriesGroupByField1"); } set { Set("seriesGroupByField1", value); } }
        public string otherFields1 { get { return Field("otherFields1"); } set { Set("otherFields1", value); } }
    }
}
