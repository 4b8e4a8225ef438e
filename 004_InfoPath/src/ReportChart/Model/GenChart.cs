/*
 * Builds Microsoft Chart Control charts from a Report_Chart settings object. Each builder runs the
 * object's SQL over OLE DB on the shared Db.Conn connection and binds the reader into Chart
 * series. It then applies size, colors and titles, and calls helpers that turn setting strings
 * into chart enum values, falling back to a default when a name is not recognised. BuildChart
 * picks a builder from PageType and DataType. The chart-level style helpers read only cht and can
 * run in any order, but ChartType, the tooltip loops and Series indexing must come after binding,
 * because only then do the series exist. The chart markup must supply what the code indexes
 * directly: two titles, a legend named "Default" and, for multi-series charts, series "Series1" to
 * "Series3" and three chart areas.
 */
using System;
using System.Web.UI.DataVisualization.Charting;
using CrmWinLib.DataBases;
using System.Data.OleDb;
using CrmWinWebLib.DAO;
namespace ReportChart.Model
{
    public partial class GenChart
    { 
        #region 生成图标
        /// <summary>
        /// 生成单系列图表
        /// </summary>        
        /// <param name="Chart1">图表控件</param>
        internal static void GenDBChart_Single(Chart Chart1, Report_Chart cht)
        {
            // The query text is taken as-is from cht.SQL1, so a null SQL1 fails at the ToString
            // call with a NullReferenceException before any database work starts.
            string strSQL = cht.SQL1;
            try
            {
                // The reader is handed to GenReaderChart, which both binds and closes it, so this
                // method only opens the reader and never touches the chart directly.
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSQL.ToString());
                GenReaderChart(Chart1, cht, dr);
            }
            catch (System.Exception e)
            {
                // A failure from the query or from any step inside GenReaderChart reaches the
                // caller as the same exception object.
                throw e;
            }
        }

        /// <summary>
        /// 按读取器的数据生成单系列图表（数据库、Excel、XML 数据源共用）
        /// </summary>
        internal static void GenReaderChart(Chart Chart1, Report_Chart cht, System.Data.Common.DbDataReader dr)
        {
            // DataBindTable uses xField1 as the X value and creates series from the reader's
            // remaining columns, so the query's column list decides how many series the loops
            // below see.
            Chart1.DataBindTable(dr, cht.xField1);
            // Height and Width pass through Convert.ToInt32, so a value it cannot convert throws
            // here and stops the build before any styling is applied.
            Chart1.Height = Convert.ToInt32(cht.Height);
            Chart1.Width = Convert.ToInt32(cht.Width);
            // FromHtml accepts an HTML color such as "#FFFFFF" for white, or a known color name; a
            // string it cannot parse throws.
            Chart1.BackColor = System.Drawing.ColorTranslator.FromHtml(cht.BackColor);
            Chart1.AlternateText = cht.ChartName;
            Chart1.BackImage = cht.BackImage;
            // Both titles are indexed by position, so the chart markup must already define at
            // least two titles or this line fails with an index error.
            Chart1.Titles[0].Text = cht.ChartName;
            Chart1.Titles[1].Text = cht.ChartTitle;
            // ChartType walks Chart1.Series, so it has to follow DataBindTable; before binding
            // there would be no series to set.
            ChartType(Chart1, cht);
            ChartPalette(Chart1, cht);
            ChartBackGradient(Chart1, cht);
            ChartBackHatch(Chart1, cht);
            ChartBorderlineDash(Chart1, cht);
            for (int i = 0; i < Chart1.Series.Count; i++)
            {
                // The chart fills the tooltip keywords per point: #AXISLABEL is the x label, #VAL
                // the y value and #PERCENT the point's share of its series total. For example,
                // values 10, 20 and 30 show 50% on the last point, because 30 is half of 60.
                Chart1.Series[i].ToolTip = Chart1.Series[i].Name + "  #AXISLABEL : #VAL : #PERCENT ";
                Chart1.Series[i].IsValueShownAsLabel = true;
                Chart1.Series[i].IsVisibleInLegend = true;
                // Indexed X values place points in row order at even spacing, which suits text x
                // values read from xField1.
                Chart1.Series[i].IsXValueIndexed = true;
            }
            LegendInfo(Chart1);
            // A logarithmic scale cannot place zero or negative values, so these charts need
            // queries that return positive numbers; the scale break and interlaced strips act on
            // this same Y axis.
            Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
            Chart1.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = true;
            Chart1.ChartAreas[0].AxisY.IsInterlaced = true;
            Chart1.ChartAreas[0].AxisX.IsLabelAutoFit = true;
            // The reader is closed as the last step, after binding and styling have finished with
            // it.
            dr.Close();
        }

        /// <summary>
        /// 合并的图标
        /// </summary>
        /// <param name="Chart1"></param>
        internal static void GenMainChart(Chart Chart1, Report_Chart cht)
        {
            // Repeats GenReaderChart's steps inline on the SQL1 query and adds PostBackValue, so a
            // point in this chart can be clicked.
            string strSQL = cht.SQL1; 
            try
            {
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSQL.ToString());
                 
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
                    // PostBackValue "#AXISLABEL" makes a click post back the clicked point's x
                    // label. GenDetailChart filters its detail query on xField1, the same field
                    // these labels come from.
                    Chart1.Series[i].PostBackValue = "#AXISLABEL";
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
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fills Chart1 with the SQL1 summary and Chart2 with the rows of DetailSQL1 that belong to
        /// one x value, passed in as detail.
        /// </summary>
        internal static void GenDetailChart(Chart Chart1, Chart Chart2, Report_Chart cht,string detail)
        {
            string strSQL = cht.SQL1; 
            try
            {
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSQL.ToString());
                OleDbDataReader dr2 = null;
                string str2 = cht.DetailSQL1;
                // Only the empty string skips the filter. A null detail still adds the clause and
                // becomes xField1 = ''. Single quotes are doubled, so detail "A'B" produces "
                // where <xField1>='A''B'". DetailSQL1 must therefore end where a WHERE clause can
                // be appended, and must not contain a WHERE of its own.
                if (detail != "")
                { str2 = cht.DetailSQL1 + " where " + cht.xField1 + "='" + (detail ?? "").Replace("'", "''") + "'"; }
                // A second reader is opened on Db.Conn while dr is still open; both stay open
                // until the end of the try block.
                dr2 = OleDbHelper.ExecuteReader(Db.Conn, str2.ToString());   

                Chart1.DataBindTable(dr, cht.xField1);
                // Chart2 uses otherFields1 as its X field, so its series come from the other
                // columns of the detail query. Its first title then shows the detail value itself.
                Chart2.DataBindTable(dr2, cht.otherFields1);
                Chart2.Titles[0].Text = detail;
                Chart1.Height = Convert.ToInt32(cht.Height);
                Chart1.Width = Convert.ToInt32(cht.Width);
                Chart1.BackColor = System.Drawing.ColorTranslator.FromHtml(cht.BackColor);
                // Chart2 copies Chart1's size and back color, but gets none of the cht titles,
                // background image or alternate text.
                Chart2.Height = Convert.ToInt32(cht.Height);
                Chart2.Width = Convert.ToInt32(cht.Width);
                Chart2.BackColor = System.Drawing.ColorTranslator.FromHtml(cht.BackColor);
                Chart1.AlternateText = cht.ChartName;
                Chart1.BackImage = cht.BackImage;
                Chart1.Titles[0].Text = cht.ChartName;
                Chart1.Titles[1].Text = cht.ChartTitle;
                // The ChartType loop runs on Chart1 only; Chart2's type is set separately from
                // SeriesType1 further down.
                ChartType(Chart1, cht);
                ChartPalette(Chart1, cht);
                ChartBackGradient(Chart1, cht);
                ChartBackHatch(Chart1, cht);
                ChartBorderlineDash(Chart1, cht);

                // Chart2 gets the same palette, gradient, hatch and border dash as Chart1, so both
                // charts share one look.
                ChartPalette(Chart2, cht);
                ChartBackGradient(Chart2, cht);
                ChartBackHatch(Chart2, cht);
                ChartBorderlineDash(Chart2, cht);


                
                for (int i = 0; i < Chart1.Series.Count; i++)
                {
                    // Only Chart1 points post back their axis label, which makes the summary chart
                    // the one that selects a detail value.
                    Chart1.Series[i].ToolTip = Chart1.Series[i].Name + "  #AXISLABEL : #VAL : #PERCENT ";
                    Chart1.Series[i].PostBackValue = "#AXISLABEL";
                    Chart1.Series[i].IsValueShownAsLabel = true;
                    Chart1.Series[i].IsVisibleInLegend = true;
                    Chart1.Series[i].IsXValueIndexed = true;
                }
                for (int i = 0; i < Chart2.Series.Count; i++)
                {
                    // The detail tooltip shows legend text, x value, y value and percentage. The
                    // series name is joined directly to #LEGENDTEXT, with no separator.
                    Chart2.Series[i].ToolTip = Chart2.Series[i].Name + "#LEGENDTEXT #VALX : #VALY  #PERCENT";
                    Chart2.Series[i].IsValueShownAsLabel = true;
                }
                // Chart2 must have at least one series after binding, or Series[0] fails. Only
                // that first series gets SeriesType1; any further series keep their existing type.
                // An unrecognised name gives Column.
                Chart2.Series[0].ChartType = GetSeriesType(cht.SeriesType1);
                // The legend columns and axis settings go to Chart1 only; Chart2 keeps the legend
                // and axes defined in its markup.
                LegendInfo(Chart1);
                Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
                Chart1.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = true;
                Chart1.ChartAreas[0].AxisY.IsInterlaced = true;
                Chart1.ChartAreas[0].AxisX.IsLabelAutoFit = true;
                // Both readers are closed after all binding and styling are done.
                dr.Close();
                dr2.Close();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Looks up the legend named "Default", so the markup must define it. Each call appends
        /// four columns and never clears the old ones, so running it twice on one chart shows every
        /// column twice.
        /// </summary>
        private static void LegendInfo(Chart Chart1)
        {

          
            // A gray line under the header row separates the column headings from the series rows.
            Chart1.Legends["Default"].HeaderSeparator = LegendSeparatorStyle.Line;
            Chart1.Legends["Default"].HeaderSeparatorColor = System.Drawing.Color.Gray;
            Chart1.Legends["Default"].Alignment = System.Drawing.StringAlignment.Center; 
   
            // Add to regular legend
            LegendCellColumn column = new LegendCellColumn();
            // The first column shows each series' color symbol under the heading 颜色.
            column.ColumnType = LegendCellColumnType.SeriesSymbol;
            column.HeaderText = "颜色";
            column.HeaderBackColor = System.Drawing.Color.WhiteSmoke;
           Chart1.Legends["Default"].CellColumns.Add(column);


           LegendCellColumn column2 = new LegendCellColumn();
           column2.ColumnType = LegendCellColumnType.Text;
           column2.HeaderText = "统计";
           // #LEGENDTEXT shows each series' legend text, which in the multi-series builder is set
           // from cht.Series1 to cht.Series3.
           column2.Text = "#LEGENDTEXT";
           column2.HeaderBackColor = System.Drawing.Color.WhiteSmoke;
           Chart1.Legends["Default"].CellColumns.Add(column2);

           LegendCellColumn column3 = new LegendCellColumn(); 
           // #TOTAL{N1} sums the series values to one decimal place. This column leaves ColumnType
           // at its default, Text, so the keyword is drawn as text. For a series of 10, 20 and 35
           // it reads 65.0.
           column3.Text = "#TOTAL{N1}";
           column3.HeaderText = "总计";
           column3.Name = "TotalColumn";
           column3.HeaderBackColor = System.Drawing.Color.WhiteSmoke;
           Chart1.Legends["Default"].CellColumns.Add(column3);

           LegendCellColumn column4 = new LegendCellColumn();  
           // #AVG{N2} averages the series values to two decimal places; the same series of 10, 20
           // and 35 reads 21.67.
           column4.Text = "#AVG{N2}";
           column4.HeaderText = "平均";
           column4.Name = "AvgColumn";
           column4.HeaderBackColor = System.Drawing.Color.WhiteSmoke;
           Chart1.Legends["Default"].CellColumns.Add(column4);

        }


        /// <summary>
        /// 生成多系列图表
        /// </summary>
        /// <param name="Chart1"></param>
        internal static void GenDBChart_MultiSeries(Chart Chart1, Report_Chart cht)
        {
            #region
            // Up to three queries are run, each feeding its own predefined series: SQL1 fills
            // "Series1", SQL2 fills "Series2" and SQL3 fills "Series3". Each uses its own xField,
            // yFields and legend text.
            string strSQL = cht.SQL1;  
            string strSQL2 = cht.SQL2; 
            string strSQL3 = cht.SQL3;

            try
            {
                OleDbDataReader dr = null;
                OleDbDataReader dr2 = null;
                OleDbDataReader dr3 = null;
              
              
                // An empty query skips its series, leaving it without points. A null query passes
                // this test and then fails at ToString with a NullReferenceException.
                if (strSQL != "")
                {
                    dr = OleDbHelper.ExecuteReader(Db.Conn, strSQL.ToString());
                    Chart1.Series["Series1"].XValueMember = cht.xField1;
                    Chart1.Series["Series1"].YValueMembers = cht.yFields1;
                    Chart1.Series["Series1"].LegendText = cht.Series1;
                    // Each reader row becomes one point, with the x value from xField1 and the y
                    // value(s) from yFields1.
                    Chart1.Series["Series1"].Points.DataBindXY(dr, cht.xField1, dr,cht.yFields1);
                }
                if (strSQL2 != string.Empty && strSQL2 != "")
                {
                    dr2 = OleDbHelper.ExecuteReader(Db.Conn, strSQL2.ToString());
                    Chart1.Series["Series2"].XValueMember = cht.xField2;
                    Chart1.Series["Series2"].YValueMembers = cht.yFields2;
                    Chart1.Series["Series2"].LegendText = cht.Series2;
                    Chart1.Series["Series2"].Points.DataBindXY(dr2, cht.xField2, dr2, cht.yFields2);
                }
                if (strSQL3 != string.Empty && strSQL3 != "")
                {
                    dr3 = OleDbHelper.ExecuteReader(Db.Conn, strSQL3.ToString());
                    Chart1.Series["Series3"].XValueMember = cht.xField3;
                    Chart1.Series["Series3"].YValueMembers = cht.yFields3;
                    Chart1.Series["Series3"].LegendText = cht.Series3;
                    Chart1.Series["Series3"].Points.DataBindXY(dr3, cht.xField3, dr3,cht.yFields3);
                }
                // All three types are set even when SQL2 or SQL3 was empty, so the chart must
                // define at least three series. Unknown names become Column. This path never calls
                // ChartType, so cht.ChartType has no effect on multi-series charts.
                Chart1.Series[0].ChartType = GetSeriesType(cht.SeriesType1);
                Chart1.Series[1].ChartType = GetSeriesType(cht.SeriesType2);
                Chart1.Series[2].ChartType = GetSeriesType(cht.SeriesType3);

                Chart1.Height = Convert.ToInt32(cht.Height);
                Chart1.Width = Convert.ToInt32(cht.Width);
                Chart1.BackColor = System.Drawing.ColorTranslator.FromHtml(cht.BackColor);
                Chart1.AlternateText = cht.ChartName;
                Chart1.BackImage = cht.BackImage;
                Chart1.Titles[0].Text = cht.ChartName;
                Chart1.Titles[1].Text = cht.ChartTitle;
                 
                ChartPalette(Chart1, cht);
                ChartBackGradient(Chart1, cht);
                ChartBackHatch(Chart1, cht);
                ChartBorderlineDash(Chart1, cht); 
                // The loop covers every series in the chart, including the empty ones left by
                // skipped queries.
                for (int i = 0; i < Chart1.Series.Count; i++)
                {
                    Chart1.Series[i].ToolTip = Chart1.Series[i].Name + "#LEGENDTEXT #VALX : #VALY #PERCENT ";
                    Chart1.Series[i].IsValueShownAsLabel = true;
                    Chart1.Series[i].IsVisibleInLegend = true;
                    Chart1.Series[i].IsXValueIndexed = true;
                }

                // ChartAreas 0 to 2 are indexed directly, so the markup must define at least three
                // areas. Unlike the other builders, this path sets no scale break or interlacing
                // and does not call LegendInfo.
                for (int i = 0; i < 3; i++)
                {
                    Chart1.ChartAreas[i].AxisY.IsLogarithmic = true;
                    Chart1.ChartAreas[i].AxisX.IsLabelAutoFit = true;
                }
               
                // Only readers that were actually opened are closed; a skipped query leaves its
                // reader null.
                if (dr != null)
                    dr.Close();
                if (dr2 != null)
                    dr2.Close();
                if (dr3 != null)
                    dr3.Close();
            }
            catch (System.Exception e)
            {
                throw e;
            }  
			#endregion 
        }

        /// <summary>
        /// 选择图表类型
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private static SeriesChartType GetSeriesType(string p)
        {
            #region
            // Each comparison is exact and case-sensitive: "Pie" returns Pie, while "pie", an
            // empty string, null or any unlisted name falls through to the final Column.
            if (p == "Line")
            {
                return SeriesChartType.Line;
            }
            else if (p == "Area")
            {
                return SeriesChartType.Area;
            }
            else if (p == "Bar")
            {
                return SeriesChartType.Bar;
            }
            else if (p == "BoxPlot")
            {
                return SeriesChartType.BoxPlot;
            }
            else if (p == "Bubble")
            {
                return SeriesChartType.Bubble;
            }
            else if (p == "Candlestick")
            {
                return SeriesChartType.Candlestick;
            }
            else if (p == "Column")
            {
                return SeriesChartType.Column;
            }
            else if (p == "Doughnut")
            {
                return SeriesChartType.Doughnut;
            }
            else if (p == "ErrorBar")
            {
                return SeriesChartType.ErrorBar;
            }
            else if (p == "FastLine")
            {
                return SeriesChartType.FastLine;
            }
            else if (p == "FastPoint")
            {
                return SeriesChartType.FastPoint;
            }
            else if (p == "Funnel")
            {
                return SeriesChartType.Funnel;
            }
            else if (p == "Kagi")
            {
                return SeriesChartType.Kagi;
            }
            else if (p == "Pie")
            {
                return SeriesChartType.Pie;
            }
            else if (p == "Point")
            {
                return SeriesChartType.Point;
            }
            else if (p == "PointAndFigure")
            {
                return SeriesChartType.PointAndFigure;
            }
            else if (p == "Polar")
            {
                return SeriesChartType.Polar;
            }
            else if (p == "Pyramid")
            {
                return SeriesChartType.Pyramid;
            }
            else if (p == "Radar")
            {
                return SeriesChartType.Radar;
            }
            else if (p == "Range")
            {
                return SeriesChartType.Range;
            }
            else if (p == "RangeBar")
            {
                return SeriesChartType.RangeBar;
            }
            else if (p == "RangeColumn")
            {
                return SeriesChartType.RangeColumn;
            }
            else if (p == "Renko")
            {
                return SeriesChartType.Renko;
            }
            else if (p == "Spline")
            {
                return SeriesChartType.Spline;
            }
            else if (p == "SplineArea")
            {
                return SeriesChartType.SplineArea;
            }
            else if (p == "SplineRange")
            {
                return SeriesChartType.SplineRange;
            }
            else if (p == "StackedArea")
            {
                return SeriesChartType.StackedArea;
            }
            else if (p == "StackedBar")
            {
                return SeriesChartType.StackedBar;
            }
            else if (p == "StackedColumn")
            {
                return SeriesChartType.StackedColumn;
            }
            else if (p == "StepLine")
            {
                return SeriesChartType.StepLine;
            }
            else if (p == "Stock")
            {
                return SeriesChartType.Stock;
            }
            else if (p == "ThreeLineBreak")
            {
                return SeriesChartType.ThreeLineBreak;
            } 
            // Column is the fallback for every name not matched above, so a series type is always
            // set, even from bad input.
            return SeriesChartType.Column;
            #endregion
        }

        /// <summary>
        /// 生成交叉表图表
        /// </summary>
        /// <param name="Chart1"></param>
        /// <param name="cht"></param>
        internal static void GenDBChart_CrossTable(Chart Chart1,  Report_Chart cht)
        {
            // A null SQL1 fails at ToString before the query runs, the same as in the other
            // builders.
            string strSQL = cht.SQL1; 
            try
            {
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSQL.ToString());

                // The chart-level settings are applied before binding here. They read only cht, so
                // their position makes no difference; the series loop, however, must stay after
                // DataBindCrossTable.
                Chart1.Height = Convert.ToInt32( cht.Height );
                Chart1.Width = Convert.ToInt32( cht.Width ) ;
                Chart1.BackColor = System.Drawing.ColorTranslator.FromHtml(cht.BackColor);
                Chart1.AlternateText = cht.ChartName;
                Chart1.BackImage = cht.BackImage;
                Chart1.Titles[0].Text = cht.ChartName;
                Chart1.Titles[1].Text = cht.ChartTitle;

                ChartPalette(Chart1, cht);
                ChartBackGradient(Chart1, cht);
                ChartBackHatch(Chart1, cht);
                ChartBorderlineDash(Chart1, cht);

                // DataBindCrossTable creates one series for each distinct value of
                // seriesGroupByField1, with xField1 as x and yFields1 as y; the empty string adds
                // no extra point properties. For example, rows (North, Jan, 5), (South, Jan, 7)
                // and (North, Feb, 6) give series North with Jan=5 and Feb=6, and series South
                // with Jan=7.
                Chart1.DataBindCrossTable(dr, cht.seriesGroupByField1, cht.xField1, cht.yFields1, "");

                // This path calls neither ChartType nor sets IsXValueIndexed, so the generated
                // series keep the chart's default type and x placement.
                for (int i = 0; i < Chart1.Series.Count; i++)
                {
                    Chart1.Series[i].ToolTip = Chart1.Series[i].Name + "#LEGENDTEXT #VALX : #VALY #PERCENT ";
                    Chart1.Series[i].PostBackValue = "#AXISLABEL";
                    Chart1.Series[i].IsValueShownAsLabel = true;
                    Chart1.Series[i].IsVisibleInLegend = true;
                }
                LegendInfo(Chart1);
                Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
                Chart1.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = true;
                Chart1.ChartAreas[0].AxisY.IsInterlaced = true;
                Chart1.ChartAreas[0].AxisX.IsLabelAutoFit = true;
                dr.Close();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 设置BorderlineDash
        /// </summary>
        /// <param name="Chart1"></param>
        /// <param name="cht"></param>
        private static void ChartBorderlineDash(Chart Chart1, Report_Chart cht)
        {
            #region 线条图案
            // NotSet is set first, so an unknown, empty or null BorderlineDash keeps NotSet. The
            // names are distinct and matched case-sensitively, so at most one branch applies.
            Chart1.BorderlineDashStyle = ChartDashStyle.NotSet;
            if (cht.BorderlineDash == "Dash")
            {
                Chart1.BorderlineDashStyle = ChartDashStyle.Dash;
            }
            if (cht.BorderlineDash == "DashDot")
            {
                Chart1.BorderlineDashStyle = ChartDashStyle.DashDot;
            }
            if (cht.BorderlineDash == "DashDotDot")
            {
                Chart1.BorderlineDashStyle = ChartDashStyle.DashDotDot;
            }
            if (cht.BorderlineDash == "Dot")
            {
                Chart1.BorderlineDashStyle = ChartDashStyle.Dot;
            }
            if (cht.BorderlineDash == "NotSet")
            {
                Chart1.BorderlineDashStyle = ChartDashStyle.NotSet;
            }
            if (cht.BorderlineDash == "Solid")
            {
                Chart1.BorderlineDashStyle = ChartDashStyle.Solid;
            }
            #endregion
        }

        /// <summary>
        /// 设置BackHatch
        /// </summary>
        /// <param name="Chart1"></param>
        /// <param name="cht"></param>
        private static void ChartBackHatch(Chart Chart1, Report_Chart cht)
        {
            #region 填充样式
            // BackwardDiagonal is set first, so any unknown, empty or null BackHatch keeps
            // BackwardDiagonal. Only the exact name "None" clears the hatch style.
            Chart1.BackHatchStyle = ChartHatchStyle.BackwardDiagonal;
            if (cht.BackHatch == "BackwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.BackwardDiagonal;
            }
            if (cht.BackHatch == "Cross")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Cross;
            }
            if (cht.BackHatch == "DarkDownwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DarkDownwardDiagonal;
            }
            if (cht.BackHatch == "DarkHorizontal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DarkHorizontal;
            }
            if (cht.BackHatch == "DarkUpwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DarkUpwardDiagonal;
            }
            if (cht.BackHatch == "DarkVertical")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DarkVertical;
            }
            if (cht.BackHatch == "DashedDownwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DashedDownwardDiagonal;
            }
            if (cht.BackHatch == "DashedHorizontal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DashedHorizontal;
            }
            if (cht.BackHatch == "DashedUpwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DashedUpwardDiagonal;
            }
            if (cht.BackHatch == "DashedVertical")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DashedVertical;
            }
            if (cht.BackHatch == "DiagonalBrick")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DiagonalBrick;
            }
            if (cht.BackHatch == "DiagonalCross")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DiagonalCross;
            }
            if (cht.BackHatch == "Divot")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Divot;
            }
            if (cht.BackHatch == "DottedDiamond")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DottedDiamond;
            }
            if (cht.BackHatch == "DottedGrid")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.DottedGrid;
            }
            if (cht.BackHatch == "ForwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.ForwardDiagonal;
            }
            if (cht.BackHatch == "Horizontal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Horizontal;
            }
            if (cht.BackHatch == "HorizontalBrick")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.HorizontalBrick;
            }
            if (cht.BackHatch == "LargeCheckerBoard")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LargeCheckerBoard;
            }
            if (cht.BackHatch == "LargeConfetti")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LargeConfetti;
            }
            if (cht.BackHatch == "LargeGrid")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LargeGrid;
            }
            if (cht.BackHatch == "LightDownwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal;
            }
            if (cht.BackHatch == "LightHorizontal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LightHorizontal;
            }
            if (cht.BackHatch == "LightUpwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LightUpwardDiagonal;
            }
            if (cht.BackHatch == "LightVertical")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.LightVertical;
            }
            if (cht.BackHatch == "NarrowHorizontal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.NarrowHorizontal;
            }
            if (cht.BackHatch == "NarrowVertical")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.NarrowVertical;
            }
            if (cht.BackHatch == "None")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.None;
            }
            if (cht.BackHatch == "OutlinedDiamond")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.OutlinedDiamond;
            }
            if (cht.BackHatch == "Percent05")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent05;
            }
            if (cht.BackHatch == "Percent10")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent10;
            }
            if (cht.BackHatch == "Percent20")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent20;
            }
            if (cht.BackHatch == "Percent30")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent30;
            }
            if (cht.BackHatch == "Percent40")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent40;
            }
            if (cht.BackHatch == "Percent50")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent50;
            }
            if (cht.BackHatch == "Percent60")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent60;
            }
            if (cht.BackHatch == "Percent70")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent70;
            }
            if (cht.BackHatch == "Percent80")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Percent80;
            }
            if (cht.BackHatch == "Plaid")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Plaid;
            }
            if (cht.BackHatch == "Shingle")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Shingle;
            }
            if (cht.BackHatch == "SmallCheckerBoard")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.SmallCheckerBoard;
            }
            if (cht.BackHatch == "SmallConfetti")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.SmallConfetti;
            }
            if (cht.BackHatch == "SmallGrid")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.SmallGrid;
            }
            if (cht.BackHatch == "SolidDiamond")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.SolidDiamond;
            }
            if (cht.BackHatch == "Sphere")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Sphere;
            }
            if (cht.BackHatch == "Trellis")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Trellis;
            }
            if (cht.BackHatch == "Vertical")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Vertical;
            }
            if (cht.BackHatch == "Wave")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Wave;
            }
            if (cht.BackHatch == "Weave")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.Weave;
            }
            if (cht.BackHatch == "WideDownwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.WideDownwardDiagonal;
            }
            if (cht.BackHatch == "WideUpwardDiagonal")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.WideUpwardDiagonal;
            }
            if (cht.BackHatch == "ZigZag")
            {
                Chart1.BackHatchStyle = ChartHatchStyle.ZigZag;
            }
            #endregion
        }

        /// <summary>
        /// 设置BackGradient
        /// </summary>
        /// <param name="Chart1"></param>
        /// <param name="cht"></param>
        private static void ChartBackGradient(Chart Chart1, Report_Chart cht)
        {
            #region 设置背影
            // TopBottom is set first, so an unknown, empty or null BackGradient keeps TopBottom.
            // Only "None" turns the gradient off.
            Chart1.BackGradientStyle = GradientStyle.TopBottom;
            if (cht.BackGradient == "Center")
            {
                Chart1.BackGradientStyle = GradientStyle.Center;
            }
            if (cht.BackGradient == "DiagonalLeft")
            {
                Chart1.BackGradientStyle = GradientStyle.DiagonalLeft;
            }
            if (cht.BackGradient == "DiagonalRight")
            {
                Chart1.BackGradientStyle = GradientStyle.DiagonalRight;
            }
            if (cht.BackGradient == "HorizontalCenter")
            {
                Chart1.BackGradientStyle = GradientStyle.HorizontalCenter;
            }
            if (cht.BackGradient == "LeftRight")
            {
                Chart1.BackGradientStyle = GradientStyle.LeftRight;
            }
            if (cht.BackGradient == "None")
            {
                Chart1.BackGradientStyle = GradientStyle.None;
            }
            if (cht.BackGradient == "TopBottom")
            {
                Chart1.BackGradientStyle = GradientStyle.TopBottom;
            }
            if (cht.BackGradient == "VerticalCenter")
            {
                Chart1.BackGradientStyle = GradientStyle.VerticalCenter;
            }
            #endregion
        }

        /// <summary>
        /// 设置ChartPalette
        /// </summary>
        /// <param name="Chart1"></param>
        /// <param name="cht"></param>
        private static void ChartPalette(Chart Chart1, Report_Chart cht)
        {
            #region 颜色样式
            // BrightPastel is set first, so an unknown, empty or null Palette keeps BrightPastel;
            // names are matched case-sensitively.
            Chart1.Palette = ChartColorPalette.BrightPastel;
            if (cht.Palette == "Berry")
            {
                Chart1.Palette = ChartColorPalette.Berry;
            }
            if (cht.Palette == "Bright")
            {
                Chart1.Palette = ChartColorPalette.Bright;
            }
            if (cht.Palette == "BrightPastel")
            {
                Chart1.Palette = ChartColorPalette.BrightPastel;
            }
            if (cht.Palette == "Chocolate")
            {
                Chart1.Palette = ChartColorPalette.Chocolate;
            }
            if (cht.Palette == "EarthTones")
            {
                Chart1.Palette = ChartColorPalette.EarthTones;
            }
            if (cht.Palette == "Excel")
            {
                Chart1.Palette = ChartColorPalette.Excel;
            }
            if (cht.Palette == "Fire")
            {
                Chart1.Palette = ChartColorPalette.Fire;
            }
            if (cht.Palette == "Grayscale")
            {
                Chart1.Palette = ChartColorPalette.Grayscale;
            }
            if (cht.Palette == "Light")
            {
                Chart1.Palette = ChartColorPalette.Light;
            }
            if (cht.Palette == "Pastel")
            {
                Chart1.Palette = ChartColorPalette.Pastel;
            }
            if (cht.Palette == "SeaGreen")
            {
                Chart1.Palette = ChartColorPalette.SeaGreen;
            }
            if (cht.Palette == "SemiTransparent")
            {
                Chart1.Palette = ChartColorPalette.SemiTransparent;
            }
            #endregion 
        }

        /// <summary>
        /// 设置ChartType
        /// </summary>
        /// <param name="Chart1"></param>
        /// <param name="cht"></param>
        private static void ChartType(Chart Chart1, Report_Chart cht)
        {
            // Gives every series the single type named in cht.ChartType. Unlike GetSeriesType
            // there is no fallback, so an unknown or empty name leaves each series with the type
            // it already had. With zero series the loop does nothing.
            for (int i = 0; i < Chart1.Series.Count; i++)
            {
                #region 图表类型
                if (cht.ChartType == "Line")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Line;
                }
                if (cht.ChartType == "Area")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Area;
                }
                if (cht.ChartType == "Bar")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Bar;
                }
                if (cht.ChartType == "BoxPlot")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.BoxPlot;
                }
                if (cht.ChartType == "Bubble")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Bubble;
                }
                if (cht.ChartType == "Candlestick")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Candlestick;
                }
                if (cht.ChartType == "Column")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Column;
                }
                if (cht.ChartType == "Doughnut")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Doughnut;
                }
                if (cht.ChartType == "ErrorBar")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.ErrorBar;
                }
                if (cht.ChartType == "FastLine")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.FastLine;
                }
                if (cht.ChartType == "FastPoint")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.FastPoint;
                }
                if (cht.ChartType == "Funnel")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Funnel;
                }
                if (cht.ChartType == "Kagi")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Kagi;
                }
                if (cht.ChartType == "Pie")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Pie;
                }
                if (cht.ChartType == "Point")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Point;
                }
                if (cht.ChartType == "PointAndFigure")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.PointAndFigure;
                }
                if (cht.ChartType == "Polar")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Polar;
                }
                if (cht.ChartType == "Pyramid")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Pyramid;
                }
                if (cht.ChartType == "Radar")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Radar;
                }
                if (cht.ChartType == "Range")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Range;
                }
                if (cht.ChartType == "RangeBar")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.RangeBar;
                }
                if (cht.ChartType == "RangeColumn")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.RangeColumn;
                }
                if (cht.ChartType == "Renko")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Renko;
                }
                if (cht.ChartType == "Spline")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Spline;
                }
                if (cht.ChartType == "SplineArea")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.SplineArea;
                }
                if (cht.ChartType == "SplineRange")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.SplineRange;
                }
                if (cht.ChartType == "StackedArea")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.StackedArea;
                }
                if (cht.ChartType == "StackedBar")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.StackedBar;
                }
                if (cht.ChartType == "StackedColumn")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.StackedColumn;
                }
                if (cht.ChartType == "StepLine")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.StepLine;
                }
                if (cht.ChartType == "Stock")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.Stock;
                }
                if (cht.ChartType == "ThreeLineBreak")
                {
                    Chart1.Series[i].ChartType = SeriesChartType.ThreeLineBreak;
                }
                #endregion
            }
        }

        /// <summary>
        /// PageType and DataType are tested independently and exactly. For example, PageType
        /// "Single" with DataType "Excel" runs GenDBChart_Single and then GenExcelChart on the same
        /// Chart1. A setting that matches none of the five tests leaves the chart untouched.
        /// GenMainChart and GenDetailChart are not reached from here.
        /// </summary>
        internal static void BuildChart(Chart Chart1, Report_Chart cht)
        {
            if (cht.PageType == "CrossTable")
            {
                GenDBChart_CrossTable(Chart1, cht);//绑定交叉表
            }
            if (cht.PageType == "MultiSeries")
            {
                GenDBChart_MultiSeries(Chart1, cht);//绑定多图表 
            }
            if (cht.PageType == "Single")
            {
                GenDBChart_Single(Chart1, cht);//绑定单系列图表 
            }
            // The Excel and XML checks run after, and separately from, the PageType branches, so
            // they can add to a chart a PageType branch has already built.
            if (cht.DataType == "Excel")
            {
                GenExcelChart(Chart1, cht);//绑定Excel图表 
            }
            if (cht.DataType == "XML")
            {
                GenXMLChart(Chart1, cht);//绑定XML图表 
            }
        }
        #endregion
    }
}
