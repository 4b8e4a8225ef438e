// Stand-in for the ASP.NET Chart control (Mono has none): holds what 004 sets and binds, renders titles and bound values as HTML tables.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Web.UI.WebControls;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Web.UI.DataVisualization.Charting
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ToolboxData("<{0}:Chart runat=\"server\"></{0}:Chart>")]
    public class Chart : WebControl, IPostBackEventHandler
    {
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly ChartAreaCollection chartAreas = new ChartAreaCollection();
        private readonly LegendCollection legends = new LegendCollection();
        private readonly TitleCollection titles = new TitleCollection();

        public Chart() : base(HtmlTextWriterTag.Div)
        {
            DataManipulator = new DataManipulator(this);
        }

        public string AlternateText { get; set; }
        public string BackImage { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public ChartColorPalette Palette { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesCollection Series { get { return series; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartAreaCollection ChartAreas { get { return chartAreas; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LegendCollection Legends { get { return legends; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TitleCollection Titles { get { return titles; } }

        [Browsable(false)]
        public DataManipulator DataManipulator { get; private set; }

        /// <summary>有处理程序时，点击 PostBackValue 已设的系列的一项即回发，PostBackValue 中的 #AXISLABEL 换作该项的 X。</summary>
        public event ImageMapEventHandler Click;

        public void RaisePostBackEvent(string eventArgument)
        {
            if (Click != null) Click(this, new ImageMapEventArgs(eventArgument));
        }

        /// <summary>每个数值列一个系列（以列名为名），X 取 xField 列。</summary>
        public void DataBindTable(IEnumerable dataSource, string xField)
        {
            List<string> columns;
            List<Dictionary<string, object>> rows = DataRows.Read(dataSource, out columns);
            foreach (string col in columns)
            {
                if (string.Equals(col, xField, StringComparison.OrdinalIgnoreCase)) continue;
                if (!rows.All(r => r[col] == DBNull.Value || r[col] == null || DataRows.IsNumber(r[col]))) continue;
                Series s = SeriesFor(col);
                s.XValueMember = xField;
                s.YValueMembers = col;
                foreach (Dictionary<string, object> r in rows)
                    s.Points.Add(new DataPoint(string.IsNullOrEmpty(xField) ? null : r[xField], DataRows.Y(r, col)));
            }
        }

        /// <summary>按 seriesGroupByField 的每个值建一个系列。</summary>
        public void DataBindCrossTable(IEnumerable dataSource, string seriesGroupByField, string xField, string yFields, string otherFields)
        {
            List<string> columns;
            HashSet<string> bound = new HashSet<string>();
            foreach (Dictionary<string, object> r in DataRows.Read(dataSource, out columns))
            {
                string name = Convert.ToString(r[seriesGroupByField]);
                // 同一系列的后续行追加数据点，不再清空
                Series s = bound.Add(name) ? SeriesFor(name) : series.FindByName(name);
                s.XValueMember = xField;
                s.YValueMembers = yFields;
                s.Points.Add(new DataPoint(r[xField], DataRows.Y(r, yFields)));
            }
        }

        private Series SeriesFor(string name)
        {
            Series s = series.FindByName(name);
            if (s == null)
                series.Add(s = new Series { Name = name });
            else
                s.Points.Clear();
            return s;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
            if (!string.IsNullOrEmpty(AlternateText)) writer.AddAttribute(HtmlTextWriterAttribute.Title, AlternateText);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Title t in titles)
                if (!string.IsNullOrEmpty(t.Text))
                    writer.Write("<div><b>" + HttpUtility.HtmlEncode(t.Text) + "</b></div>");
            foreach (Series s in series)
            {
                if (s.Points.Count == 0) continue;
                writer.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\"><caption>"
                    + HttpUtility.HtmlEncode(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText) + "</caption>");
                writer.Write("<tr><th>" + HttpUtility.HtmlEncode(s.XValueMember) + "</th><th>" + HttpUtility.HtmlEncode(s.YValueMembers) + "</th></tr>");
                foreach (DataPoint p in s.Points)
                    writer.Write("<tr><td>" + (Click == null || string.IsNullOrEmpty(s.PostBackValue) ? HttpUtility.HtmlEncode(Convert.ToString(p.XValue)) : "<a href=\""
                        + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, s.PostBackValue.Replace("#AXISLABEL", Convert.ToString(p.XValue))))
                        + "\">" + HttpUtility.HtmlEncode(Convert.ToString(p.XValue)) + "</a>") + "</td><td>"
                        + string.Join(", ", p.YValues.Select(y => y.ToString())) + "</td></tr>");
                writer.Write("</table>");
            }
        }
    }

    public class DataManipulator
    {
        private readonly Chart chart;
        internal DataManipulator(Chart chart) { this.chart = chart; }

        /// <summary>每个系列一张表（表名为系列名），列 X、Y（多 Y 值时 Y2、Y3…）。</summary>
        public DataSet ExportSeriesValues()
        {
            DataSet ds = new DataSet();
            foreach (Series s in chart.Series)
            {
                DataTable t = ds.Tables.Add(s.Name);
                bool numericX = s.Points.All(p => p.XValue == null || DataRows.IsNumber(p.XValue));
                t.Columns.Add("X", numericX ? typeof(double) : typeof(string));
                int ys = s.Points.Count == 0 ? 1 : s.Points.Max(p => p.YValues.Length);
                for (int i = 0; i < ys; i++) t.Columns.Add(i == 0 ? "Y" : "Y" + (i + 1), typeof(double));
                for (int n = 0; n < s.Points.Count; n++)
                {
                    DataPoint p = s.Points[n];
                    DataRow row = t.NewRow();
                    row[0] = p.XValue == null ? (object)(double)(n + 1) : numericX ? (object)Convert.ToDouble(p.XValue) : Convert.ToString(p.XValue);
                    for (int i = 0; i < p.YValues.Length; i++) row[i + 1] = p.YValues[i];
                    t.Rows.Add(row);
                }
            }
            return ds;
        }
    }

    public class Series
    {
        public Series() { IsVisibleInLegend = true; Points = new DataPointCollection(); }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsXValueIndexed { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public string LegendText { get; set; }
        public string PostBackValue { get; set; }
        public string ToolTip { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public DataPoint(object xValue, double[] yValues) { XValue = xValue; YValues = yValues; }
        public object XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>X、Y 可来自同一个数据读取器（只读一遍）；yFields 以逗号分隔。</summary>
        public void DataBindXY(IEnumerable xValue, string xField, IEnumerable yValue, string yFields)
        {
            List<string> columns;
            List<Dictionary<string, object>> xs = DataRows.Read(xValue, out columns);
            List<Dictionary<string, object>> ys = ReferenceEquals(xValue, yValue) ? xs : DataRows.Read(yValue, out columns);
            for (int i = 0; i < Math.Min(xs.Count, ys.Count); i++)
                Add(new DataPoint(xs[i][xField], DataRows.Y(ys[i], yFields)));
        }
    }

    public class ChartArea
    {
        public ChartArea() { AxisX = new Axis(); AxisY = new Axis(); }
        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    public class Axis
    {
        public Axis() { ScaleBreakStyle = new AxisScaleBreakStyle(); }
        public bool IsInterlaced { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsLogarithmic { get; set; }
        public AxisScaleBreakStyle ScaleBreakStyle { get; private set; }
    }

    public class AxisScaleBreakStyle
    {
        public bool Enabled { get; set; }
    }

    public class Legend
    {
        public Legend() { CellColumns = new LegendCellColumnCollection(); }
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public LegendSeparatorStyle HeaderSeparator { get; set; }
        public Color HeaderSeparatorColor { get; set; }
        public LegendCellColumnCollection CellColumns { get; private set; }
    }

    public class LegendCellColumn
    {
        public string Name { get; set; }
        public LegendCellColumnType ColumnType { get; set; }
        public string HeaderText { get; set; }
        public Color HeaderBackColor { get; set; }
        public string Text { get; set; }
    }

    public class LegendCellColumnCollection : Collection<LegendCellColumn> { }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    /// <summary>按序号或名称取元素；名称不存在时抛出 ArgumentException。</summary>
    public abstract class NamedCollection<T> : Collection<T>
    {
        protected abstract string NameOf(T item);

        public T this[string name]
        {
            get
            {
                T item = FindByName(name);
                if (item == null) throw new ArgumentException("'" + name + "' not found in " + GetType().Name + ".");
                return item;
            }
        }

        public T FindByName(string name)
        {
            return this.FirstOrDefault(i => NameOf(i) == name);
        }
    }

    public class SeriesCollection : NamedCollection<Series> { protected override string NameOf(Series item) { return item.Name; } }
    public class ChartAreaCollection : NamedCollection<ChartArea> { protected override string NameOf(ChartArea item) { return item.Name; } }
    public class LegendCollection : NamedCollection<Legend> { protected override string NameOf(Legend item) { return item.Name; } }
    public class TitleCollection : NamedCollection<Title> { protected override string NameOf(Title item) { return item.Name; } }

    /// <summary>把 IDataReader、DataTable/DataView 或对象集合读成按列名取值的行。</summary>
    internal static class DataRows
    {
        public static List<Dictionary<string, object>> Read(IEnumerable source, out List<string> columns)
        {
            columns = new List<string>();
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            IDataReader reader = source as IDataReader;
            if (reader != null)
            {
                for (int i = 0; i < reader.FieldCount; i++) columns.Add(reader.GetName(i));
                while (reader.Read())
                {
                    Dictionary<string, object> r = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < reader.FieldCount; i++) r[reader.GetName(i)] = reader.GetValue(i);
                    rows.Add(r);
                }
                return rows;
            }
            foreach (object item in source)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                if (columns.Count == 0) foreach (PropertyDescriptor p in props) columns.Add(p.Name);
                Dictionary<string, object> r = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (PropertyDescriptor p in props) r[p.Name] = p.GetValue(item);
                rows.Add(r);
            }
            return rows;
        }

        public static double[] Y(Dictionary<string, object> row, string yFields)
        {
            return yFields.Split(',').Select(f => row[f.Trim()]).Select(v => v == null || v == DBNull.Value ? 0d : Convert.ToDouble(v)).ToArray();
        }

        public static bool IsNumber(object v)
        {
            TypeCode c = Type.GetTypeCode(v.GetType());
            return c >= TypeCode.SByte && c <= TypeCode.Decimal;
        }
    }
}
