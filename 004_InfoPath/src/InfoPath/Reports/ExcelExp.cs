/*
 * Builds a one-sheet Excel workbook from a web grid, a DataTable or both, and saves it in the
 * ExcelOutput folder one level above the page, as resolved by Server.MapPath. Each overload works
 * in the same order: it creates the document and Sheet1, registers named cell styles, writes rows
 * from top to bottom, then calls doc.Save. All overloads except the DataTable-only one write a
 * title row ending in "used" and a header row ending in "N", and end each data row with "Y". A
 * cell picks its style by setting cellStyle to a name registered with AddCellStyle, so the two
 * strings must match exactly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Web.UI.WebControls;
using CrmWinLib.Validates;
using CrmWinLib;
using System.Web;
using System.Drawing;
using ExcelExportLib;
using System.Collections.Generic;
using System.Web.UI;
namespace InfoPath.Reports
{
    /// <summary>
    ///ExcelExp 的摘要说明。
    /// </summary>
    public class ExcelExp
    {
        /// <summary>
        /// 传GridView，不包含最后两列N,Y
        /// </summary>
        public static void Export(GridView GridView1, List<string> fields, string filename, Page pg)
        {
            // Grid columns are taken by position from 0 to fields.Count - 1. The fields list sets
            // only the title texts and that count, so the grid needs at least fields.Count columns
            // and each row needs that many cells.
            ExcelExportLib.ExcelDocument doc = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table1 = doc.AddTable("Sheet1");
            //设置列宽
            table1.AddColumn(false, 200);

            ExcelExportLib.ExcelRow row1 = table1.AddRow();

            //----列数
            int cols = fields.Count;

            //样式 


            ExcelCellStyle BackgroundStyle = ExcelCellStyle.AddCellStyle("Style_Background");//名称不能有空格及冲突
            // The header style is bold on solid dark grey. The two row styles below differ only in
            // their shade of blue.
            BackgroundStyle.BacgroundColor = Color.DarkGray;
            BackgroundStyle.Font.Bold = true;
            //定义背景样式 
            BackgroundStyle.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row = ExcelCellStyle.AddCellStyle("style_Row");
            row.BacgroundColor = Color.LightSkyBlue;
            //定义背景样式 
            row.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row1_ = ExcelCellStyle.AddCellStyle("style_Row1");
            row1_.BacgroundColor = Color.LightBlue;
            //定义背景样式 
            row1_.BackgroundPattern = eBackgroundPattern.Solid;


            //标题拼写 
            for (int i = 0; i < fields.Count; i++)
            {
                // Row one holds the caller's titles in list order. Its length is fields.Count plus
                // the trailing "used" cell.
                row1.AddCell(fields[i].ToString());
            }
            row1.AddCell("used");
            row1 = table1.AddRow();
            //设置列头 
            for (int i = 0; i < cols; i++)
            {
                // Header row two reads HeaderText from the same leading grid columns that the data
                // loop reads. The title above column j is therefore fields[j], whatever the grid
                // calls that column.
                row1.AddCell(GridView1.Columns[i].HeaderText).cellStyle = "Style_Background";
            }
            row1.AddCell("N");

            //加入数据
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                row1 = table1.AddRow();
                for (int j = 0; j < cols; j++)
                {
                    // Rows alternate styles by index parity. Row i=0 gets style_Row
                    // (LightSkyBlue), i=1 gets style_Row1 (LightBlue), and i=2 gets style_Row
                    // again.
                    if (i % 2 == 0)
                        row1.AddCell(GridView1.Rows[i].Cells[j].Text).cellStyle = "style_Row";
                    else
                        row1.AddCell(GridView1.Rows[i].Cells[j].Text).cellStyle = "style_Row1";
                }
                row1.AddCell("Y");
            }
            // ToShortDateString follows the current culture. Its slashes are turned into dashes
            // because a slash would read as a folder separator inside the path. The path depends
            // only on the day and filename, so two exports with the same name on the same day
            // target the same file.
            doc.Save(pg.Server.MapPath("../ExcelOutput/" + System.DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + filename));
        }


        /// <summary>
        /// 传GridView，不包含最后两列N,Y
        /// </summary>
        public static void Export(GridView GridView1, List<string> fields, string filename, Page pg,int index)
        {
            // The layout is the same as the first overload, but the grid columns read form a
            // window that starts at index instead of at 0.
            ExcelExportLib.ExcelDocument doc = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table1 = doc.AddTable("Sheet1");
            //设置列宽
            table1.AddColumn(false, 200);

            ExcelExportLib.ExcelRow row1 = table1.AddRow();

            //----列数
            int cols = fields.Count;

            //样式 


            ExcelCellStyle BackgroundStyle = ExcelCellStyle.AddCellStyle("Style_Background");//名称不能有空格及冲突
            BackgroundStyle.BacgroundColor = Color.DarkGray;
            BackgroundStyle.Font.Bold = true;
            //定义背景样式 
            BackgroundStyle.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row = ExcelCellStyle.AddCellStyle("style_Row");
            row.BacgroundColor = Color.LightSkyBlue;
            //定义背景样式 
            row.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row1_ = ExcelCellStyle.AddCellStyle("style_Row1");
            row1_.BacgroundColor = Color.LightBlue;
            //定义背景样式 
            row1_.BackgroundPattern = eBackgroundPattern.Solid;


            //标题拼写 
            for (int i = 0; i < fields.Count; i++)
            {
                row1.AddCell(fields[i].ToString());
            }
            row1.AddCell("used");
            row1 = table1.AddRow();
            //设置列头 
            for (int i = index; i < cols+index; i++)
            {
                // With index=2 and three fields, the headers come from grid columns 2, 3 and 4.
                // The grid therefore needs at least index + fields.Count columns.
                row1.AddCell(GridView1.Columns[i].HeaderText).cellStyle = "Style_Background";
            }
            row1.AddCell("N");

            //加入数据
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                row1 = table1.AddRow();
                // Data cells use the same window as the headers, so each value stays under the
                // header of its own grid column. The style still alternates on i, the row, and not
                // on j.
                for (int j = index; j < cols+index; j++)
                {
                    if (i % 2 == 0)
                        row1.AddCell(GridView1.Rows[i].Cells[j].Text).cellStyle = "style_Row";
                    else
                        row1.AddCell(GridView1.Rows[i].Cells[j].Text).cellStyle = "style_Row1";
                }
                row1.AddCell("Y");
            }
            doc.Save(pg.Server.MapPath("../ExcelOutput/" + System.DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + filename));
        }


        /// <summary>
        /// 传GridView，不包含最后两列N,Y
        /// </summary>
        public static void Export(DataGrid GridView1, List<string> fields, string filename, Page pg)
        {
            // Columns here are chosen by a filter on the DataGrid rather than by the length of
            // fields. fields supplies only the title row.
            ExcelExportLib.ExcelDocument doc = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table1 = doc.AddTable("Sheet1");
            //设置列宽
            table1.AddColumn(false, 200);

            ExcelExportLib.ExcelRow row1 = table1.AddRow();

            //----列数
            int cols = fields.Count;

            //样式 


            ExcelCellStyle BackgroundStyle = ExcelCellStyle.AddCellStyle("Style_Background");//名称不能有空格及冲突
            BackgroundStyle.BacgroundColor = Color.DarkGray;
            BackgroundStyle.Font.Bold = true;
            //定义背景样式 
            BackgroundStyle.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row = ExcelCellStyle.AddCellStyle("style_Row");
            row.BacgroundColor = Color.LightSkyBlue;
            //定义背景样式 
            row.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row1_ = ExcelCellStyle.AddCellStyle("style_Row1");
            row1_.BacgroundColor = Color.LightBlue;
            //定义背景样式 
            row1_.BackgroundPattern = eBackgroundPattern.Solid;


            //标题拼写 
            for (int i = 0; i < fields.Count; i++)
            {
                // The number of titles is independent of how many columns pass the filter below.
                // Row one and row two can therefore differ in length.
                row1.AddCell(fields[i].ToString());
            }
            row1.AddCell("used");
            row1 = table1.AddRow();
            //设置列头 
            for (int i = 0; i < GridView1.Columns.Count; i++)
            {
                // A column is exported only if it is visible, has non-empty header text, and its
                // header is none of the three texts tested just below.
                if (GridView1.Columns[i].Visible)
                {
                    if(GridView1.Columns[i].HeaderText!="")
                    {
                        // The header is compared against three fixed header texts, and a match
                        // drops the column from both the header row and the data rows.
                        if (GridView1.Columns[i].HeaderText != "编号" && GridView1.Columns[i].HeaderText != "关联" && GridView1.Columns[i].HeaderText != "删除")
                        {
                            row1.AddCell(GridView1.Columns[i].HeaderText).cellStyle = "Style_Background";
                        }
                    }
                   
                }                
            }
            row1.AddCell("N");

            //加入数据
            for (int i = 0; i < GridView1.Items.Count; i++)
            {
                row1 = table1.AddRow();
                // The three tests repeat those of the header loop, and that is what keeps each
                // data cell under its header. If one loop's conditions change, the other must
                // change to match, or the columns will shift.
                for (int j = 0; j < GridView1.Columns.Count; j++)
                {
                    if (GridView1.Columns[j].Visible)
                    {
                        if(GridView1.Columns[j].HeaderText!="")
                        {
                            if (GridView1.Columns[j].HeaderText != "编号" && GridView1.Columns[j].HeaderText != "关联" && GridView1.Columns[j].HeaderText != "删除")
                            {
                                // DataGrid renders empty cells as "&nbsp;", so it is replaced with
                                // a space to keep the entity text out of the workbook. Every data
                                // row uses style_Row1, so this layout has no alternating colours.
                                row1.AddCell(GridView1.Items[i].Cells[j].Text.Replace("&nbsp;", " ")).cellStyle = "style_Row1";
                            }
                        }                      
                    }                  
                }
                row1.AddCell("Y");
            }
            // The file name is built the same way as in the grid overloads: short date with
            // dashes, an underscore, then the caller's filename.
            doc.Save(pg.Server.MapPath("../ExcelOutput/" + System.DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + filename));
        }


        /// <summary>
        /// 传GridView的父DataTable（不包含最后两列N,Y）
        /// </summary>
        public static void Export(DataTable dt, GridView GridView1, string filename, Page pg)
        {
            // The DataTable drives both the column count and the row count. The grid is read only
            // for header texts.
            ExcelExportLib.ExcelDocument doc = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table1 = doc.AddTable("Sheet1");

            // The first row takes dt's column captions. The grid supplies the header text, dt (all
            // rows, not the grid's page) the cell values below.
            ExcelExportLib.ExcelRow row1 = table1.AddRow();

            //----列数
            int cols = dt.Columns.Count;

            //样式 
            ExcelCellStyle BackgroundStyle = ExcelCellStyle.AddCellStyle("Style_Background");//名称不能有空格及冲突
            // In the DataTable overloads the header style is bold yellow with an ivory reverse
            // diagonal stripe, not the grey used by the grid-only overloads.
            BackgroundStyle.BacgroundColor = Color.Yellow;
            BackgroundStyle.Font.Bold = true;
            //定义背景样式 
            BackgroundStyle.BackgroundPattern = eBackgroundPattern.ReverseDiagStripe;
            //背景颜色 
            BackgroundStyle.BackgroundPatternColor = Color.Ivory;

            ExcelCellStyle row = ExcelCellStyle.AddCellStyle("style_Row");
            row.BacgroundColor = Color.LightSkyBlue;
            //定义背景样式 
            row.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row1_ = ExcelCellStyle.AddCellStyle("style_Row1");
            row1_.BacgroundColor = Color.LightBlue;
            //定义背景样式 
            row1_.BackgroundPattern = eBackgroundPattern.Solid;


            //标题拼写 
            for (int i = 0; i < cols; i++)
            {
                row1.AddCell(dt.Columns[i].Caption);
            }
            row1.AddCell("used");
            row1 = table1.AddRow();
            //设置列头 
            for (int i = 0; i < cols; i++)
            {
                // Header j comes from grid column j. The grid needs at least dt.Columns.Count
                // columns, and the headers sit over the right data only when dt's column order
                // follows the grid's.
                row1.AddCell(GridView1.Columns[i].HeaderText).cellStyle = "Style_Background";
            }
            row1.AddCell("N");
            //加入数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                row1 = table1.AddRow();
                for (int j = 0; j < cols; j++)
                {
                    // Values are written with ToString, so a DBNull field becomes an empty cell.
                    // Styles alternate exactly as in the grid overloads.
                    if (i % 2 == 0)
                        row1.AddCell(dt.Rows[i][j].ToString()).cellStyle = "style_Row";
                    else
                        row1.AddCell(dt.Rows[i][j].ToString()).cellStyle = "style_Row1";
                }
                row1.AddCell("Y");
            }
            doc.Save(pg.Server.MapPath("../ExcelOutput/" + System.DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + filename));
        }

        /// <summary>
        /// 传GridView的父DataTable（不包含最后两列N,Y）
        /// </summary>
        public static void Export(DataTable dt, DataGrid GridView1, string filename, Page pg)
        {
            // dt sets the column count and the row count, but the cell text is read from the
            // DataGrid's items. The grid must hold at least dt.Rows.Count items, each with at
            // least dt.Columns.Count cells.
            ExcelDocument doc = new ExcelDocument();
            ExcelTable table1 = doc.AddTable("Sheet1");

            ExcelRow row1 = table1.AddRow();

            //----列数
            int cols = dt.Columns.Count;

            //样式 
            ExcelCellStyle BackgroundStyle = ExcelCellStyle.AddCellStyle("Style_Background");//名称不能有空格及冲突
            BackgroundStyle.BacgroundColor = Color.Yellow;
            BackgroundStyle.Font.Bold = true;
            //定义背景样式 
            BackgroundStyle.BackgroundPattern = eBackgroundPattern.ReverseDiagStripe;
            //背景颜色 
            BackgroundStyle.BackgroundPatternColor = Color.Ivory;

            ExcelCellStyle row = ExcelCellStyle.AddCellStyle("style_Row");
            row.BacgroundColor = Color.LightSkyBlue;
            //定义背景样式 
            row.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row1_ = ExcelCellStyle.AddCellStyle("style_Row1");
            row1_.BacgroundColor = Color.LightBlue;
            //定义背景样式 
            row1_.BackgroundPattern = eBackgroundPattern.Solid;


            //标题拼写 
            for (int i = 0; i < cols; i++)
            {
                // Titles come from dt's column captions. Headers then come from the grid's first
                // dt.Columns.Count columns, matched by position.
                row1.AddCell(dt.Columns[i].Caption);
            }
            row1.AddCell("used");
            row1 = table1.AddRow();
            //设置列头 
            for (int i = 0; i < cols; i++)
            {
                row1.AddCell(GridView1.Columns[i].HeaderText).cellStyle = "Style_Background";
            }
            row1.AddCell("N");

            //加入数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                row1 = table1.AddRow();
                for (int j = 0; j < cols; j++)
                {
                    // Row i of the sheet is item i of the grid, so the grid's item order decides
                    // the sheet's row order. Parity picks the style as elsewhere.
                    if (i % 2 == 0)
                        row1.AddCell(GridView1.Items[i].Cells[j].Text).cellStyle = "style_Row";
                    else
                        row1.AddCell(GridView1.Items[i].Cells[j].Text).cellStyle = "style_Row1";
                }
                row1.AddCell("Y");
            }
            // The path is built the same way as in the other overloads, written here with the
            // unqualified DateTime.
            doc.Save(pg.Server.MapPath("../ExcelOutput/" + DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + filename));
        }


        /// <summary>
        /// Dt中是text类型
        /// </summary>
        public static void Export(DataTable dt, string filename, Page pg)
        {
            // Only the DataTable is exported, with no "used", "N" or "Y" marker cells. Numeric
            // text is written as numbers instead of strings.
            ExcelExportLib.ExcelDocument doc = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table1 = doc.AddTable("Sheet1");
            //设置列宽
            table1.AddColumn(false, 200);

            ExcelExportLib.ExcelRow row1 = table1.AddRow();
            // The first row added stays empty because row1 is reassigned at once. The captions
            // below are therefore written to row two.
            row1 = table1.AddRow();

            //----列数
            int cols = dt.Columns.Count;

            //样式 
            ExcelCellStyle BackgroundStyle = ExcelCellStyle.AddCellStyle("Style_Background");//名称不能有空格及冲突
            BackgroundStyle.BacgroundColor = Color.Yellow;
            BackgroundStyle.Font.Bold = true;
            //定义背景样式 
            BackgroundStyle.BackgroundPattern = eBackgroundPattern.ReverseDiagStripe;
            //背景颜色 
            BackgroundStyle.BackgroundPatternColor = Color.Ivory;

            ExcelCellStyle row = ExcelCellStyle.AddCellStyle("style_Row");
            row.BacgroundColor = Color.LightSkyBlue;
            //定义背景样式 
            row.BackgroundPattern = eBackgroundPattern.Solid;


            ExcelCellStyle row1_ = ExcelCellStyle.AddCellStyle("style_Row1");
            row1_.BacgroundColor = Color.LightBlue;
            //定义背景样式 
            row1_.BackgroundPattern = eBackgroundPattern.Solid;


            //设置列头 
            for (int i = 0; i < cols; i++)
            {
                // Each column's Caption becomes a header cell with the yellow striped style, in
                // the DataTable's column order.
                row1.AddCell(dt.Columns[i].Caption).cellStyle = "Style_Background";
            }

            //加入数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                row1 = table1.AddRow();
                for (int j = 0; j < cols; j++)
                {
                    //判断dt.Rows[i][j]是否为数字
                    if (PageValidate.IsNumber(dt.Rows[i][j].ToString()))
                    {
                        // When PageValidate.IsNumber accepts the field's text, Convert.ToDecimal
                        // turns the field into a decimal, and the cell holds a numeric value
                        // rather than a string.
                        if (i % 2 == 0)
                            row1.AddCell(Convert.ToDecimal(dt.Rows[i][j])).cellStyle = "style_Row";
                        else
                            row1.AddCell(Convert.ToDecimal(dt.Rows[i][j])).cellStyle = "style_Row1";
                    }
                    else
                    {
                        // Fields that fail the number check, including DBNull, which turns into an
                        // empty string, are written as text with the same alternating styles.
                        if (i % 2 == 0)
                            row1.AddCell(dt.Rows[i][j].ToString()).cellStyle = "style_Row";
                        else
                            row1.AddCell(dt.Rows[i][j].ToString()).cellStyle = "style_Row1";
                    }
                }
            }
            // The workbook is saved only after every row is added. If any earlier step throws, no
            // file is written.
            doc.Save(pg.Server.MapPath("../ExcelOutput/" + System.DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + filename));
        }
    }
}
