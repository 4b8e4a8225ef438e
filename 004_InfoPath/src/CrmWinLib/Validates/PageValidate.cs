using System;
using System.Text.RegularExpressions;

namespace CrmWinLib.Validates
{
    /// <summary>
    /// 页面输入验证。空串或 null 都不算数字、整数或日期：多数调用处验证通过后直接把值拼进 SQL 或做转换。
    /// </summary>
    public class PageValidate
    {
        private static readonly Regex RegInt = new Regex(@"^[+-]?\d+$");
        private static readonly Regex RegNumber = new Regex(@"^[+-]?\d+(\.\d+)?$");

        /// <summary>
        /// 是否为数字（可带正负号和小数部分，如 -12.5），不接受千分位和科学记数法。
        /// </summary>
        public static bool IsNumber(string s)
        {
            return s != null && RegNumber.IsMatch(s);
        }

        /// <summary>
        /// 是否为整数（可带正负号）。
        /// </summary>
        public static bool IsInt(string s)
        {
            return s != null && RegInt.IsMatch(s);
        }

        /// <summary>
        /// 是否为当前区域设置下可识别的日期或时间。
        /// </summary>
        public static bool IsDate(string s)
        {
            DateTime d;
            return !string.IsNullOrEmpty(s) && DateTime.TryParse(s, out d);
        }

        /// <summary>
        /// 长度是否不超过 length（null 按空串算）。
        /// </summary>
        public static bool LessLength(string s, int length)
        {
            return (s == null ? 0 : s.Length) <= length;
        }
    }
}
