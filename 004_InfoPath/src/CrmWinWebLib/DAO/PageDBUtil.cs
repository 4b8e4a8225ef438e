/*
 * Static helpers that build OLE DB SQL text from table, column and value strings, run it on
 * Db.Conn through OleDbHelper or an OleDbDataAdapter, and either bind the results to Web Forms
 * GridView or DataGrid controls or return them as lists, scalars or DataTables. Identifiers go
 * inside square brackets after QuoteName doubles any ']', and string values go inside single
 * quotes after QuoteValue doubles any quote. When a query returns no rows, the grid methods pass
 * the empty result to a BuildNoRecords overload. That overload binds one blank row and replaces
 * its cells with a single spanning message cell, so the grid still shows its header. Most query
 * methods log exceptions through LogDB.WriteDBLog and return an empty or default result, while the
 * BuildNoRecords overloads pass errors back to their caller. GetCellText and GridView2DataTable
 * work the other way, reading rendered grid cells back into a DataTable of strings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.OleDb;
using Doddle.Reporting;
using CrmWinLib;
using CrmWinLib.DataBases;
using CrmWinWebLib.Common;
using CrmWinWebLib.Services;

namespace CrmWinWebLib.DAO
{
    /// <summary>
    /// All members are static and the class has no fields, so each call builds its own reader or
    /// adapter from Db.Conn and nothing else is shared between calls.
    /// </summary>
    public class PageDBUtil
    {       
        /// <summary>
        ///执行SQL（只对一个字段进行查询） 
        /// </summary>
        /// <param name="sql">顶部（sql语句）</param>
        /// <param name="column">底部（列名）</param>
        /// <returns>返回List<string>>类型</returns>
        public static List<string> SQLtoStrList(string sql, string column)
        {           
            // Every row of the result is read, but only the named column is kept; a column name
            // that is not in the result makes the indexer throw, and this method has no catch
            // block.
            OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
            List<string> listTemp = new List<string>();
            // ToString turns a DBNull into an empty string, so a NULL value adds "" rather than
            // null; the list keeps result order and keeps duplicates.
            while (dr.Read())
            {
                //转换为字符串为了接收null
                listTemp.Add(dr[column].ToString());
            }
            // The reader is closed once the loop has consumed every row.
            dr.Close();

            return listTemp;
        }

        /// <summary>
        /// Runs the query the same way as SQLtoStrList but wraps each value of the named column in
        /// a new DataColumn whose ColumnName is that value. For example, rows holding "Name" and
        /// "Age" yield two string-typed columns named Name and Age, and duplicate values give
        /// same-named columns that one DataTable cannot hold together.
        /// </summary>
        public static List<DataColumn> SQLtoDataColumnList(string sql, string column)
        {
            OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
            List<DataColumn> listTemp = new List<DataColumn>();
            while (dr.Read())
            {
                //转换为字符串为了接收null
                listTemp.Add(new DataColumn(dr[column].ToString()));
            }
            dr.Close();

            return listTemp;
        }
        /// <summary>
        /// 执行SQL 取值 列表显示
        /// </summary>
        /// <param name="GridView1">控件ID</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="pb">分页显示类型</param>
        /// <returns>返回查询出来的记录</returns>
        public static DataTable ShowGrid(GridView GridView1, string TableName, int PageSize, PagerButtons pb)
        {
            // This empty table is the result both when no rows match and when the query throws, so
            // callers can test Rows.Count instead of checking for null.
            DataTable dtresult = new DataTable();
            // TableName goes inside square brackets after QuoteName doubles any ']', so a name a]b
            // is sent as [a]]b] and stays one identifier.
            string sql = "select * from ["+QuoteName(TableName)+"]";
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                
                DataSet ds = new DataSet();
                // Fill puts the whole result into a new table at ds.Tables[0], and it keeps the
                // column schema even when no rows come back, which the empty branch relies on.
                oda.Fill(ds);

                //绑定
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The grid is set up for paging only when there are rows; PageSize and the
                    // PagerButtons mode come straight from the caller.
                    GridView1.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
                    GridView1.AllowPaging = true;
                    GridView1.PageSize = PageSize;
                    GridView1.PagerSettings.Mode = pb;
                    // Binding the DataSet makes the grid use its first table; every matching row
                    // is loaded before the grid pages over them.
                    GridView1.DataSource = ds;
                    GridView1.DataBind();

                    return ds.Tables[0];
                }
                else
                {
             
                    // BuildNoRecords adds a blank placeholder row to ds.Tables[0] for display, and
                    // the method then falls through to return the separate empty dtresult, so the
                    // caller never sees that row.
                    PageDBUtil.BuildNoRecords(GridView1, ds, "没有符合条件的内容，请重新查询。");

                }
            }
            catch (Exception ex)
            {
                // Errors from the query or the binding are logged and swallowed, and the caller
                // gets the empty table.
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }

            return dtresult;
        }

        /// <summary>
        /// Same as the table overload above, but rows are sorted on the orderby column in
        /// descending order, so the largest values come first both in the grid and in the returned
        /// table.
        /// </summary>
        public static DataTable ShowGrid(GridView GridView1, string TableName,string orderby, int PageSize, PagerButtons pb)
        {
            DataTable dtresult = new DataTable();
            // Both the table and the sort column are bracketed after QuoteName; a null orderby
            // becomes an empty name inside the brackets.
            string sql = "select * from [" + QuoteName(TableName) + "] order by [" + QuoteName(orderby) + "] desc";
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                DataSet ds = new DataSet();
                oda.Fill(ds);

                //绑定
                if (ds.Tables[0].Rows.Count > 0)
                {
                    GridView1.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
                    GridView1.AllowPaging = true;
                    GridView1.PageSize = PageSize;
                    GridView1.PagerSettings.Mode = pb;
                    GridView1.DataSource = ds;
                    GridView1.DataBind();

                    return ds.Tables[0];
                }
                else
                {
                    // As in the first overload, the no-row case shows the message row and still
                    // returns the separate empty dtresult.
                    PageDBUtil.BuildNoRecords(GridView1, ds, "没有符合条件的内容，请重新查询。");

                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }

            return dtresult;
        }
     
        /// <summary>
        /// Returns an open OleDbDataReader over every row of the table without binding anything;
        /// the caller owns the reader and must read and close it.
        /// </summary>
        public static OleDbDataReader ShowGrid(string TableName)
        {
            string sql = "select * from [" + QuoteName(TableName) + "]"; 
            try
            {
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
       

                return dr;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
            // Null is returned only after a logged exception; a table with no rows still yields a
            // reader whose first Read returns false.
            return null;
        }

        /// <summary>
        /// Copies the requested page index onto the grid that raised the event.
        /// </summary>
        private static void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            ((GridView)sender).PageIndex = e.NewPageIndex;
        }

        /// <summary>
        /// Binds the result of caller-built SQL text rather than a table name. Unlike the table
        /// overloads, both branches return ds.Tables[0]. On no rows the caller therefore receives
        /// the table holding the one blank row that BuildNoRecords added, and null comes back only
        /// after a logged exception.
        /// </summary>
        public static DataTable ShowGridSQL(GridView GridView1, string sql, string type, int PageSize, PagerButtons pb)
        {
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                DataSet ds = new DataSet();
                oda.Fill(ds);

                //绑定
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Header alignment is not set here, so the grid keeps whatever alignment it
                    // already has.
                    GridView1.AllowPaging = true;
                    GridView1.PageSize = PageSize;
                    GridView1.PagerSettings.Mode = pb;
                    GridView1.DataSource = ds;
                    GridView1.DataBind();

                    return ds.Tables[0];
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, ds, "没有符合条件的内容，请重新查询。");

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }

            return null;
        }


        /// <summary>
        /// 直接显示OleDbDataReader查询到的结果，并不进行绑定
        /// </summary>
        public static void ShowDBGrid(DataGrid GridView1, string sql)
        {
            try
            {      
                // The reader is bound directly, so the grid reads the rows forward once during
                // DataBind, and no paging settings are changed.
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
                // HasRows is checked before binding because BuildNoRecords needs an unread reader
                // to load the column schema into a table.
                if (dr.HasRows)
                {
                    GridView1.DataSource = dr;
                    GridView1.DataBind();
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, dr, "没有符合条件的内容，请重新查询。");

                }
                // Close runs after either branch on the normal path.
                dr.Close();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
        }
        /// <summary>
        /// 直接显示OleDbDataReader查询到的结果，并不进行绑定
        /// </summary>
        public static void ShowDBGrid(GridView GridView1, string sql)
        {
            try
            {
                // Same flow as the DataGrid overload, but the empty case goes to the GridView
                // BuildNoRecords, which works on Rows instead of Items.
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
                if (dr.HasRows)
                {
                    GridView1.DataSource = dr;
                    GridView1.DataBind();
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, dr, "没有符合条件的内容，请重新查询。");

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
        }
        /// <summary>
        /// 执行SQL 取值 列表显示
        /// </summary>
        /// <param name="GridView1">控件ID</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="pb">分页显示类型</param>
        public static void ShowGrid(GridView GridView1, string TableName, string IDname, string ID, int PageSize, PagerButtons pb)
        {
            // The ID is compared as quoted text after QuoteValue doubles any single quote, so an
            // ID of ab'c is sent as 'ab''c'; the int overload below compares without quotes.
            string sql = "select * from [" + QuoteName(TableName) + "] where [" + QuoteName(IDname) + "]='" + QuoteValue(ID) + "'";
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                DataSet ds = new DataSet();
                oda.Fill(ds);

                //绑定
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // This overload does not set header alignment and returns nothing, so callers
                    // see only the bound grid.
                    GridView1.AllowPaging = true;
                    GridView1.PageSize = PageSize;
                    GridView1.PagerSettings.Mode = pb;
                    GridView1.DataSource = ds;
                    GridView1.DataBind();
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, ds, "没有符合条件的内容，请重新查询。");

              
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
        }


        /// <summary>
        /// Joins TableName (alias a) to joinTable (alias t) on a.TableIDName = t.joinTableIDName
        /// and keeps rows where a.IDname equals the quoted string ID; select * brings back the
        /// columns of both tables.
        /// </summary>
        public static void ShowGrid(GridView GridView1, string TableName, string IDname, string ID,string joinTable, string TableIDName,string joinTableIDName,
           int PageSize, PagerButtons pb)
        {
            // Every identifier, including both join columns, goes through QuoteName; ID is the
            // only value and passes through QuoteValue inside single quotes.
            string sql = "SELECT   * FROM  [" + QuoteName(TableName) + "] AS a INNER JOIN [" + QuoteName(joinTable) +
                        "] AS t ON a.[" + QuoteName(TableIDName) + "] = t.[" + QuoteName(joinTableIDName) + "] WHERE (a.[" + QuoteName(IDname) + "] = '" + QuoteValue(ID) + "')";
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                DataSet ds = new DataSet();
                oda.Fill(ds);

                //绑定
                if (ds.Tables[0].Rows.Count > 0)
                {
                    GridView1.AllowPaging = true;
                    GridView1.PageSize = PageSize;
                    GridView1.PagerSettings.Mode = pb;
                    GridView1.DataSource = ds;
                    GridView1.DataBind();
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, ds, "没有符合条件的内容，请重新查询。");
              

                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
        }
        /// <summary>
        /// 执行SQL 取值 列表显示
        /// </summary>
        /// <param name="GridView1">控件ID</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="pb">分页显示类型</param>
        public static void ShowGrid(GridView GridView1, string TableName, string IDname, int ID, int PageSize, PagerButtons pb)
        {
            // The int ID is concatenated without quotes, so the key column must be numeric; ID 42
            // gives where [IDname]=42, and an int can add only digits and a minus sign to the
            // text.
            string sql = "select * from [" + QuoteName(TableName) + "] where [" + QuoteName(IDname) + "]=" + ID + "";
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                DataSet ds = new DataSet();
                oda.Fill(ds);

                //绑定
                if (ds.Tables[0].Rows.Count > 0)
                {
                    GridView1.AllowPaging = true;
                    GridView1.PageSize = PageSize;
                    GridView1.PagerSettings.Mode = pb;
                    GridView1.DataSource = ds;
                    GridView1.DataBind();
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, ds, "没有符合条件的内容，请重新查询。");
             

                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
        }

        /// <summary>
        /// 执行SQL 取值 列表显示
        /// </summary>
        /// <param name="GridView1">控件ID</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="pb">分页显示类型</param>
        public static void ShowGrid(GridView GridView1, string TableName, string IDname, int ID, string joinTable, string TableIDName,string joinTableIDName,int PageSize, PagerButtons pb)
        {
            // Same join as the string-ID overload, but the int ID is compared unquoted.
            string sql = "SELECT   * FROM  [" + QuoteName(TableName) + "] AS a INNER JOIN [" + QuoteName(joinTable) +
                        "] AS t ON a.[" + QuoteName(TableIDName) + "] = t.[" + QuoteName(joinTableIDName) + "] WHERE (a.[" + QuoteName(IDname) + "] =" + ID + ")"; 
            try
            {
                // This overload binds a live reader instead of a filled DataSet, the same way
                // ShowDBGrid does.
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);

                //绑定
                if (dr.HasRows)
                {
                   
                    GridView1.DataSource = dr;
                    GridView1.DataBind();
                }
                else
                {
                    PageDBUtil.BuildNoRecords(GridView1, dr, "没有符合条件的内容，请重新查询。");
            

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.ShowGrid()", "");
            }
        }

        /// <summary>
        /// Looks up one value by a string key and returns it as object. The result is the value of
        /// columnName when ExecuteScalar gives one, an empty string when it gives null, and null
        /// after a logged exception.
        /// </summary>
        public static object GetNameByID(string id, string columnID, string columnName, string tableName)
        {
            string sql = "select [" + QuoteName(columnName) + "] from [" + QuoteName(tableName) + "] where [" + QuoteName(columnID) + "]='" + QuoteValue(id) + "'";
            try
            {
                object ob = OleDbHelper.ExecuteScalar(Db.Conn, sql);
                if (ob == null)
                {
                    return "";
                }

                return ob;
            }
            catch (Exception ex)
            {
                // The SQL text is logged ahead of the exception, separated by four dashes, so the
                // failing lookup can be seen in the log.
                LogDB.WriteDBLog(sql + "----" + ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.GetNameByID()", "");
            }
            return null;
        }


        /// <summary>
        /// 取表中的最小年份
        /// </summary>
        /// <param name="columnName">年月日字段名</param>
        /// <param name="tableName">表名</param>
        /// <param name="orderby">排序字段名</param>
        public static int GetYFirst(string columnName, string tableName, string orderby)
        {
            try
            {
                // top 1 with an ascending sort takes the first row by orderby, and the year is
                // read from columnName on that row, so it is the smallest year only when orderby
                // sorts in the same order as columnName.
                object ob = OleDbHelper.ExecuteScalar(Db.Conn, "select top 1 [" + QuoteName(columnName) + "] from [" + QuoteName(tableName) + "] order by [" + QuoteName(orderby) + "]");
                if (ob == null)
                {
                    return 0;
                }

                // The value is turned into text and parsed with Convert.ToDateTime under the
                // current culture; a DBNull gives an empty string, which throws, and that is
                // logged and returns 0, the same result as an empty table.
                return Convert.ToDateTime(ob.ToString()).Year;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.WebLib.DAO.PageDBUtil.GetYFirst()", "");
            }
            return 0;
        }

        /// <summary>
        /// 取表中的最大年份
        /// </summary>
        /// <param name="columnName">年月日字段名</param>
        /// <param name="tableName">表名</param>
        /// <param name="orderby">排序字段名</param>
        public static int GetYLast(string columnName, string tableName, string orderby)
        {
            try
            {
                // Same as GetYFirst but with a descending sort, so the row that sorts last by
                // orderby supplies the year.
                object ob = OleDbHelper.ExecuteScalar(Db.Conn, "select top 1 [" + QuoteName(columnName) + "] from [" + QuoteName(tableName) + "] order by [" + QuoteName(orderby) + "] desc");
                if (ob == null)
                {
                    return 0;
                }
                return Convert.ToDateTime(ob.ToString()).Year;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.WebLib.DAO.PageDBUtil.GetYLast()", "");
            }
            return 0;
        }

        /// <summary>
        /// 取表中的最小月份
        /// </summary>
        /// <param name="columnName">年月日字段名</param>
        /// <param name="tableName">表名</param>
        /// <param name="orderby">排序字段名</param>
        public static int GetMFirst(string columnName, string tableName, string orderby)
        {
            try
            {
                // Reads the month from the same first-sorted row that GetYFirst uses, so the two
                // together give that row's year and month; the month on its own is 1 to 12 and is
                // not the smallest month across all years.
                object ob = OleDbHelper.ExecuteScalar(Db.Conn, "select top 1 [" + QuoteName(columnName) + "] from [" + QuoteName(tableName) + "] order by [" + QuoteName(orderby) + "]");
                if (ob == null)
                {
                    return 0;
                }

                return Convert.ToDateTime(ob.ToString()).Month;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.WebLib.DAO.PageDBUtil.GetMFirst()", "");
            }
            return 0;
        }

        /// <summary>
        /// 取表中的最大月份
        /// </summary>
        /// <param name="columnName">年月日字段名</param>
        /// <param name="tableName">表名</param>
        /// <param name="orderby">排序字段名</param>
        public static int GetMLast(string columnName, string tableName, string orderby)
        {
            try
            {
                // The descending sort mirrors GetYLast; 0 stands for no row or a value that cannot
                // be parsed, and it cannot be confused with a real month, which runs from 1 to 12.
                object ob = OleDbHelper.ExecuteScalar(Db.Conn, "select top 1 [" + QuoteName(columnName) + "] from [" + QuoteName(tableName) + "] order by [" + QuoteName(orderby) + "] desc");

                if (ob == null)
                {
                    return 0;
                }
                return Convert.ToDateTime(ob.ToString()).Month;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.WebLib.DAO.PageDBUtil.GetMLast()", "");
            }
            return 0;
        }

        /// <summary>
        /// 查询某个字段的最大值
        /// </summary>
        public static int GetMaxNum(string columnName, string tableName)
        {
            try
            {
                // Max returns a single value; if it comes back as DBNull, Convert.ToInt32 throws
                // and the catch returns 0, and a fractional maximum is rounded half to even, so
                // 2.5 becomes 2.
                object ob = OleDbHelper.ExecuteScalar(Db.Conn, "select Max( [" + QuoteName(columnName) + "]) from [" + QuoteName(tableName) + "] ");

                if (ob == null)
                {
                    return 0;
                }
                return Convert.ToInt32(ob);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.WebLib.DAO.PageDBUtil.GetMLast()", "");
            }
            return 0;
        }

        /// <summary>
        /// Sets one column to a string value on every row whose IDcolumn equals ID, with both
        /// compared and written as quoted text. Zero matching rows is not an error, and failures
        /// are only logged, so the caller cannot tell whether anything changed.
        /// </summary>
        public static void UpdateColumn(string table, string column, string value, string IDcolumn, string ID)
        {
            // value and ID pass through QuoteValue, so it's is sent as 'it''s' and stored as it's;
            // null for either becomes an empty string.
            string sql = "update [" + QuoteName(table) + "] set  [" + QuoteName(column) + "]= '" + QuoteValue(value) + "' where [" + QuoteName(IDcolumn) + "] = '" + QuoteValue(ID) + "'";

            try
            {
                OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
                            
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.WebLib.DAO.PageDBUtil.UpdateColumn()", "");
            }
        }

        /// <summary>  
        /// 创建无记录时的GridView  
        /// </summary>  
        public static void BuildNoRecords(GridView gridView, OleDbDataReader dr, string msg)
        {
            try
            {
                // Acts only on a reader with no rows; a reader that has rows leaves the grid
                // untouched.
                if (!dr.HasRows)
                {  
                    DataSet ds = new DataSet(); 
                    ds.Tables.Add(new DataTable());
                    // Load on an empty reader still copies its column schema, so the table gets
                    // the query's columns but no rows.
                    ds.Tables[0].Load(dr);
                    // One blank row is added so that DataBind creates a data row whose cells can
                    // be replaced; with no rows, the grid would render no data row and Rows[0]
                    // would fail.
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
           
                    gridView.DataSource = ds;
                    gridView.DataBind();

                    // The cell count equals the number of rendered columns; the cells are cleared
                    // and one cell spanning that count holds msg, so a three-column grid shows a
                    // single cell with ColumnSpan 3.
                    int columncount = gridView.Rows[0].Cells.Count;
                    gridView.Rows[0].Cells.Clear();
                    gridView.Rows[0].Cells.Add(new TableCell());
                    gridView.Rows[0].Cells[0].ColumnSpan = columncount;
                    gridView.Rows[0].Cells[0].Text = msg;

                }
            }
            catch (Exception ex)
            {                
                // Errors go back to the caller; the ShowGrid and ShowDBGrid methods that call this
                // log them in their own catch blocks.
                throw ex;
            }
        }
        /// <summary>
        /// DataGrid version of the reader overload: the same blank-row step, but a DataGrid exposes
        /// its rendered rows as Items instead of Rows.
        /// </summary>
        public static void BuildNoRecords(DataGrid gridView, OleDbDataReader dr, string msg)
        {
            try
            {
                if (!dr.HasRows)
                {  
                    DataSet ds = new DataSet(); 
                    ds.Tables.Add(new DataTable());
                    ds.Tables[0].Load(dr);
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
  
                    gridView.DataSource = ds;
                    gridView.DataBind();

                    int columncount = gridView.Items[0].Cells.Count;
                    gridView.Items[0].Cells.Clear();
                    gridView.Items[0].Cells.Add(new TableCell());
                    gridView.Items[0].Cells[0].ColumnSpan = columncount;
                    gridView.Items[0].Cells[0].Text = msg;

                }
            }
            catch (Exception ex)
            {              
                throw ex;
            }
        }
        /// <summary>  
        /// 创建无记录时的GridView 
        /// </summary>  
        public static void BuildNoRecords(GridView gridView, DataSet ds, string msg)
        {
            try
            {
                // Works on the DataSet the caller already filled, so adding the blank row also
                // changes the caller's ds.Tables[0]; that is why the table returned by ShowGridSQL
                // contains this row.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
               
                    gridView.DataSource = ds;
                    gridView.DataBind();

                    int columncount = gridView.Rows[0].Cells.Count;
                    gridView.Rows[0].Cells.Clear();
                    gridView.Rows[0].Cells.Add(new TableCell());
                    gridView.Rows[0].Cells[0].ColumnSpan = columncount;
                    gridView.Rows[0].Cells[0].Text = msg;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// DataTable version for callers that hold a table rather than a DataSet; the placeholder
        /// row is added to dt itself and stays in the caller's table after the call.
        /// </summary>
        public static void BuildNoRecords(GridView gridView, DataTable dt, string msg)
        {
            try
            {
                if (dt.Rows.Count == 0)
                {
                    dt.Rows.Add(dt.NewRow());

                    gridView.DataSource = dt;
                    gridView.DataBind();

                    int columncount = gridView.Rows[0].Cells.Count;
                    gridView.Rows[0].Cells.Clear();
                    gridView.Rows[0].Cells.Add(new TableCell());
                    gridView.Rows[0].Cells[0].ColumnSpan = columncount;
                    gridView.Rows[0].Cells[0].Text = msg;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        ///<summary>  
        /// 得到GridView单元格内容  
        ///</summary>  
        ///<param name="cell">TableCell</param> 
        ///<returns>单元格的内容</returns>  
        public static string GetCellText(TableCell cell)
        {
            // The cell's own Text is used when it is not empty, which is where BoundField cells
            // put their value; an empty bound value can arrive as &nbsp; and is returned as that
            // text.
            string s = cell.Text;
            if (!string.IsNullOrEmpty(s)) return s;

            foreach (Control c in cell.Controls)
            {

                // Otherwise the first child control that implements ITextControl supplies the
                // text, such as a Label or TextBox in a template. LiteralControl is skipped
                // because it also implements ITextControl but holds the literal markup between
                // controls.
                if (c is ITextControl)
                {
                    LiteralControl tmpV = c as LiteralControl;
                    if (tmpV != null)
                        continue;
                    ITextControl tc = c as ITextControl;
                    // Line breaks are removed and the ends trimmed, so "\r\n  42 " yields "42"; if
                    // no such control exists, the empty Text is returned.
                    s = tc.Text.Replace("\r\n", "").Trim();
                    break;
                }
            }
            return s;
        }

        //取表授权程序
        public static List<string> GetUsers(string tableName)
        {
            DataTable resultDt = new DataTable();
            // Reads ColumnName from the GridTable rows for this table whose ItemType is 'EMP'; the
            // table name passes through QuoteValue, so any quote inside it is doubled.
            string sql = "select ColumnName from GridTable where Tname='" + QuoteValue(tableName) + "' and ItemType='EMP' ";
            List<string> listTemp = new List<string>();
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Db.Conn);
                DataSet ds = new DataSet();
                oda.Fill(ds);
                // Each row's first column is added as text, so a NULL becomes ""; with no rows or
                // after a logged error the list is empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        listTemp.Add(ds.Tables[0].Rows[i][0].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWinWebLib.DAO.PageDBUtil.GetUsers()", "");
            }

            return listTemp;
        }

        /// <summary>
        /// 删除行后、重新绑定前调用：删的若是本页全部的行（removed 行，默认一行），就退回上一页，免得页码越界。
        /// </summary>
        public static void PageBackIfLastRow(DataGrid grid, int removed = 1)
        {
            // With 10 rows per page, deleting the only row left on page index 2 moves the grid to
            // index 1; on the first page the index is never lowered below 0.
            if (grid.Items.Count == removed && grid.CurrentPageIndex > 0)
            {
                grid.CurrentPageIndex--;
            }
        }

        /// <summary>
        /// Rebuilds a DataTable of strings from what the GridView currently renders, and only the
        /// current page's rows are in gv.Rows. Column names come from the header cells, then the
        /// declared column's HeaderText, then the default name that Add assigns. Each data row
        /// becomes one table row, and the columns are created while the first data row is read.
        /// </summary>
        public static DataTable GridView2DataTable(GridView gv)
        {
            DataTable dt = new DataTable();
            int index = 0;

            // Returns an empty table only when no header is shown and no columns are declared; in
            // every other case HeaderRow is read below.
            if (!gv.ShowHeader && gv.Columns.Count == 0)
            {
                // 如果没有数据 DataTable为空 没有任何列  
                return dt;
            }

            List<string> listHeaderTxt = new List<string>();           
            GridViewRow header = gv.HeaderRow;
            // count comes from the header row and is used for every data row as well, so each row
            // is expected to render the same number of cells.
            int count = header.Cells.Count;
            string cellTxt;

            for (var i = 0; i < count; i++)
            {
              
                cellTxt = GetCellText(header.Cells[i]);
                listHeaderTxt.Add(cellTxt);
            }
            

            foreach (GridViewRow gvr in gv.Rows)
            {
                if (gvr.RowType == DataControlRowType.DataRow)
                {
                    DataRow dr = dt.NewRow();
                    int j = 0;
                    for (var i = 0; i < count; i++)
                    {
                        // 取得当前行当前列内容  
                        cellTxt = GetCellText(gvr.Cells[i]);
                        // index counts the data rows seen so far. Columns are added only while
                        // index is 0, so the first data row fixes the schema and writes even its
                        // empty cells. Later rows write a cell only when its text is not empty,
                        // which leaves empty cells as DBNull.
                        if (index == 0 || !string.IsNullOrEmpty(cellTxt))
                        {

                            if (index == 0)
                            {
                                // Add gives the column a default name such as Column1, which is
                                // used only when both the header text and HeaderText are empty;
                                // two headers with the same text make the rename throw
                                // DuplicateNameException.
                                DataColumn dc = dt.Columns.Add();
                                string text = listHeaderTxt[i];
                                if (string.IsNullOrEmpty(text))
                                {
                                    text = gv.Columns[i].HeaderText;
                                    if (string.IsNullOrEmpty(text))
                                        text = dc.ColumnName;
                                }
                                
                                dc.DataType = typeof(string);//获取类型
                                dc.ColumnName = text;
                                
                            }
                            // j always equals i here, so the value goes into the column created
                            // for the same header position.
                            dr[j] = cellTxt;
                        }
                        j++;
                    }
                    index++;
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        private static string QuoteValue(string value)
        {
            // Doubles every single quote so the value stays inside one pair of quotes: ab'c
            // becomes ab''c, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private static string QuoteName(string name)
        {
            // Doubles every closing bracket so the name stays inside one pair of square brackets;
            // an opening bracket needs no change, and null becomes an empty name.
            return name == null ? "" : name.Replace("]", "]]");
        }

    }
}
