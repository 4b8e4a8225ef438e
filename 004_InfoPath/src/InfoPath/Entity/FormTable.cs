using System;
using System.Collections.Generic;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 信息表（DAO/CreateTable 建的表，表名为 AD_TreeItem.ename）中的一条记录，供 Excel 导入：
    /// 表头为列名（c1..c40、c31i..c40i、lu1..lu10、cb1..cb5、str1..str4、备注）的列填入同名属性。
    /// c14..c21、c31..c34、c35i..c40i 是数值列，c22..c25 是日期列。
    /// </summary>
    public class FormTable
    {
        /// <summary>
        /// 可导入的列，即下面各属性的名字。
        /// </summary>
        private static readonly string[] Columns = { "c1", "c2", "c3", "c4", "c5", "c6", "c7", "c8", "c9", "c10", "c11", "c12", "c13", "c14", "c15", "c16", "c17", "c18", "c19", "c20", "c21", "c22", "c23", "c24", "c25", "c26", "c27", "c28", "c29", "c30", "c31", "c32", "c33", "c34", "c35", "c36", "c37", "c38", "c39", "c40", "c31i", "c32i", "c33i", "c34i", "c35i", "c36i", "c37i", "c38i", "c39i", "c40i", "lu1", "lu2", "lu3", "lu4", "lu5", "lu6", "lu7", "lu8", "lu9", "lu10", "cb1", "cb2", "cb3", "cb4", "cb5", "str1", "str2", "str3", "str4", "备注" };

        public string c1 { get; set; }
        public string c2 { get; set; }
        public string c3 { get; set; }
        public string c4 { get; set; }
        public string c5 { get; set; }
        public string c6 { get; set; }
        public string c7 { get; set; }
        public string c8 { get; set; }
        public string c9 { get; set; }
        public string c10 { get; set; }
        public string c11 { get; set; }
        public string c12 { get; set; }
        public string c13 { get; set; }
        public double? c14 { get; set; }
        public double? c15 { get; set; }
        public double? c16 { get; set; }
        public double? c17 { get; set; }
        public double? c18 { get; set; }
        public double? c19 { get; set; }
        public double? c20 { get; set; }
        public double? c21 { get; set; }
        public DateTime? c22 { get; set; }
        public DateTime? c23 { get; set; }
        public DateTime? c24 { get; set; }
        public DateTime? c25 { get; set; }
        public string c26 { get; set; }
        public string c27 { get; set; }
        public string c28 { get; set; }
        public string c29 { get; set; }
        public string c30 { get; set; }
        public double? c31 { get; set; }
        public double? c32 { get; set; }
        public double? c33 { get; set; }
        public double? c34 { get; set; }
        public string c35 { get; set; }
        public string c36 { get; set; }
        public string c37 { get; set; }
        public string c38 { get; set; }
        public string c39 { get; set; }
        public string c40 { get; set; }
        public string c31i { get; set; }
        public string c32i { get; set; }
        public string c33i { get; set; }
        public string c34i { get; set; }
        public double? c35i { get; set; }
        public double? c36i { get; set; }
        public double? c37i { get; set; }
        public double? c38i { get; set; }
        public double? c39i { get; set; }
        public double? c40i { get; set; }
        public string lu1 { get; set; }
        public string lu2 { get; set; }
        public string lu3 { get; set; }
        public string lu4 { get; set; }
        public string lu5 { get; set; }
        public string lu6 { get; set; }
        public string lu7 { get; set; }
        public string lu8 { get; set; }
        public string lu9 { get; set; }
        public string lu10 { get; set; }
        public string cb1 { get; set; }
        public string cb2 { get; set; }
        public string cb3 { get; set; }
        public string cb4 { get; set; }
        public string cb5 { get; set; }
        public string str1 { get; set; }
        public string str2 { get; set; }
        public string str3 { get; set; }
        public string str4 { get; set; }
        public string 备注 { get; set; }

        /// <summary>
        /// 把这条记录新增到表 tname：ID 为新的 GUID，填了值的列照写，UserName、DepName、ApplicationID、
        /// CorporationID、BranchID 取参数，Lastdate 为今天（同 pathedit 的新增）。出错写日志。
        /// </summary>
        public void AddData(string tname, string user, string deptId, string appId, string corpId, string branchId)
        {
            try
            {
                List<string> cols = new List<string>();
                List<object> values = new List<object>();
                cols.Add("[ID]");
                values.Add(Guid.NewGuid().ToString());
                foreach (string name in Columns)
                {
                    object value = typeof(FormTable).GetProperty(name).GetValue(this, null);
                    if (value != null && value.ToString() != "")
                    {
                        cols.Add("[" + name + "]");
                        values.Add(value);
                    }
                }
                cols.AddRange(new string[] { "[UserName]", "[DepName]", "[ApplicationID]", "[CorporationID]", "[BranchID]", "[Lastdate]" });
                values.AddRange(new object[] { user, deptId, appId, corpId, branchId, DateTime.Now.ToShortDateString() });
                string sql = "insert into [" + (tname ?? "").Replace("]", "]]") + "] (" + string.Join(",", cols.ToArray())
                    + ") values (" + string.Join(",", cols.ConvertAll(delegate(string c) { return "?"; }).ToArray()) + ")";
                ParamSql.Execute(sql, values.ToArray());
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
            }
        }
    }
}
