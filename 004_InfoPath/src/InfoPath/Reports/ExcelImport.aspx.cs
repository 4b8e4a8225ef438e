/*
 * Builds a small in-memory sales and production table and totals it by group. Each comma-separated
 * key in a fixed list becomes a DataTable.Select filter over the key columns, the matching rows
 * are gathered per key, and SumRow folds each group into one row. The result table holds one row
 * per key, in key order. Page_Load runs this on every request, postbacks included, and all keys,
 * columns and rows are hard-coded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace InfoPath.Reports
{
    /// <summary>
    /// testExport 的摘要说明。
    /// </summary>
    public class testExport : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        #region Web 窗体设计器生成的代码
        protected void Page_Load(object sender, System.EventArgs e)
        {
            ExTable();
        }

         private DataTable ExTable()
         {
             // These are the key columns; their order must match the order of the values inside
             // each gprSelects entry.
             string str = "车型,排量";
             string crosstabColumns = str;
             string[] grps = crosstabColumns.Split(',');

             List<string> gprValues;
             List<string> gprSelects;
             gprSelects = new List<string>();
             gprSelects.Add("飞度,1.4");
             gprSelects.Add("飞度,1.5");
             gprSelects.Add("雅阁,1.8");
            
                 gprValues = new List<string>();
                 // Only the first entry's value count is compared with the key count; a later
                 // entry with fewer values makes Split(',')[j] throw IndexOutOfRangeException.
                 if (grps.Length != gprSelects[0].Split(',').Length)
                 {
                     throw new Exception("行记录不匹配");
                 }
                 else
                 {
                    
                      for (int i = 0; i < gprSelects.Count; i++)
                     {
                         string Select = "";
                         // Joins one equality test per key column with "and". For the entry
                         // "飞度,1.5" this yields 车型='飞度' and 排量='1.5', which is the filter syntax
                         // DataTable.Select accepts.
                         for (int j = 0; j < grps.Length; j++)
                         {
                             if (j > 0)
                             {
                                 Select = Select + " and " + grps[j] + "='" + gprSelects[i].Split(',')[j] + "'";
                             }
                             else
                             {
                                 Select = Select + grps[j] + "='" + gprSelects[i].Split(',')[j] + "'";
                             }
                         }
                         gprValues.Add(Select);
                     }
                }
            // Columns created without a type hold strings, so the values are quoted in the filters
            // and the totals go through Convert.ToDecimal.
            List<DataColumn> cols = new List<DataColumn>();
            cols.Add(new DataColumn("车型"));
            cols.Add(new DataColumn("排量"));
            cols.Add(new DataColumn("销量"));
            cols.Add(new DataColumn("产量"));
            DataTable data = new DataTable();
            for (int i = 0; i < cols.Count; i++)
            {
              data.Columns.Add(cols[i]);

            }
            DataRow row = data.NewRow();
            row["车型"] = "飞度";
            row["排量"] = "1.4";
            row["销量"] = "6";
            row["产量"] = "5";
            data.Rows.Add(row);
            row = data.NewRow();
            row["车型"] = "飞度";
            row["排量"] = "1.5";
            row["销量"] = "23";
            row["产量"] = "5";
            data.Rows.Add(row);
            row = data.NewRow();
            row["车型"] = "雅阁";
            row["排量"] = "1.8";
            row["销量"] = "10";
            row["产量"] = "9";
            data.Rows.Add(row);
            // This row repeats the 飞度/1.5 key, so that group has two rows to add up.
            row = data.NewRow();
            row["车型"] = "飞度";
            row["排量"] = "1.5";
            row["销量"] = "10";
            row["产量"] = "15";
            data.Rows.Add(row);
            Dictionary<string, DataRow[]> sumRows = new Dictionary<string, DataRow[]>();
            for (int i = 0; i < gprSelects.Count; i++)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key. A key that matches
                // no rows stores an empty array, which makes SumRow throw.
                sumRows.Add(gprSelects[i],data.Select(gprValues[i]));
            }
             // Clone copies only the schema, giving an empty table with the same four columns.
             DataTable r = data.Clone();
             List<string> calColumns=new List<string>();
             calColumns.Add("销量");
             calColumns.Add("产量");
             // Running totals, one slot per calColumns entry and in the same order. SumRow adds
             // into this same list.
             List<decimal> sumColumnSums=new List<decimal>();
             sumColumnSums.Add(0);
             sumColumnSums.Add(0);
    
             for (int i = 0; i < sumRows.Count; i++)
             {
                 // Going by position in gprSelects keeps the result rows in key order. ImportRow
                 // adds a copy of the row to r.
                 DataRow dataRow=SumRow(sumRows[gprSelects[i]],calColumns,sumColumnSums);
                 r.ImportRow(dataRow);
                 // The reset is required because SumRow accumulates into the shared list; without
                 // it each group would start from the previous group's totals.
                 for (int j = 0; j < sumColumnSums.Count; j++)
                 {
                     sumColumnSums[j] = 0;
                 }
                  
             }
             return r;
         }
         /// <summary>
         /// Adds up calColumns across dataRow and returns dataRow[0] with those columns overwritten
         /// by the totals, so that row in the source table changes too. The calColumnSums list must
         /// start at zero with one slot per column. For 飞度/1.5, 销量 is 23 + 10 = 33 and 产量 is 5 + 15
         /// = 20.
         /// </summary>
         private DataRow SumRow(DataRow[] dataRow, List<string> calColumns, List<decimal> calColumnSums)
         {
             DataRow row = dataRow[0];
             List<decimal> sumColumnSums = calColumnSums;
             for (int i = 0; i < dataRow.Length; i++)
             {
                 for (int j = 0; j < calColumns.Count; j++)
                 {
                     sumColumnSums[j] += Convert.ToDecimal(dataRow[i][calColumns[j]]);
                     // Overwriting dataRow[0] does not double-count, because its own values are
                     // read at i = 0 before the first write. Each write replaces the previous one,
                     // so the final value holds the full total.
                     row[calColumns[j]] = sumColumnSums[j].ToString();
                 }
             }
             return row;
    
         }
        #endregion
    }
}
