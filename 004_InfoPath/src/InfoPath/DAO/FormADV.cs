using System;
using System.Data;
using System.Web.UI;
using InfoPath.Entity;

namespace InfoPath.DAO
{
    /// <summary>
    /// 信息表录入页（pathedit）的高级设置：应用 ADVConfig 写入 TalbeTra_code（自动编码）和 TalbeTra_RepCHK（重复检查）的规则。
    /// tname 为信息表表名（AD_TreeItem.ename），tc 为页面上同名的控件（c1、c2...）。
    /// </summary>
    public class FormADV
    {
        /// <summary>
        /// 自动编码：TalbeTra_code 中该表的每条规则，把列 tc 的控件填为 StartWith + yyyyMMdd + 三位当日流水号
        /// （接着表中最后一条当日编码往下编，同 pathedit 的 Makeid）。
        /// </summary>
        public static void RunCode(string tname, Page page)
        {
            foreach (DataRow rule in ParamSql.Query("select tc,StartWith from TalbeTra_code where tname=?", tname).Rows)
            {
                ITextControl box = page.FindControl(rule["tc"].ToString()) as ITextControl;
                if (box == null)
                {
                    continue;
                }
                string head = rule["StartWith"].ToString() + DateTime.Now.ToString("yyyyMMdd");
                object last = ParamSql.Scalar("select top 1 " + Name(rule["tc"]) + " from " + Name(tname) + " where " + Name(rule["tc"]) + " like ? order by 自动编号 desc", head + "%");
                int no = 0;
                if (last != null && last != DBNull.Value)
                {
                    int.TryParse(last.ToString().Substring(head.Length), out no);
                }
                box.Text = head + (no + 1).ToString("000");
            }
        }

        /// <summary>
        /// 重复检查：TalbeTra_RepCHK 中该表的任一列 tc，表中已有与页面控件相同的值时返回 true（重复）。
        /// </summary>
        public static bool NotOnlyTextBox(string tname, Page page)
        {
            foreach (DataRow rule in ParamSql.Query("select tc from TalbeTra_RepCHK where tname=?", tname).Rows)
            {
                ITextControl box = page.FindControl(rule["tc"].ToString()) as ITextControl;
                if (box != null && Convert.ToInt32(ParamSql.Scalar("select count(*) from " + Name(tname) + " where " + Name(rule["tc"]) + "=?", box.Text)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static string Name(object value)
        {
            return "[" + value.ToString().Replace("]", "]]") + "]";
        }
    }
}
