using System.Web.UI;
using CrmWinSLLib.Utils;

namespace InfoPath.Utils
{
    /// <summary>
    /// 计算列：与 002 的 CalcUtils.ExeCalc 是同一个计算器，字段 [name] 的值取页面上同名控件的文字。
    /// </summary>
    public class CalcExp
    {
        /// <summary>
        /// 计算表达式 exp（如 [qty]*[price]），返回结果的文字；算不出来时返回空串。
        /// </summary>
        public static string ExeCalc(string exp, Page page)
        {
            return CalcUtils.ExeCalc(exp, delegate(string name) { return ((ITextControl)page.FindControl(name)).Text; });
        }
    }
}
