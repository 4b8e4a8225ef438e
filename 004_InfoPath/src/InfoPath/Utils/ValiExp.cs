/*
 * Validates one form field value against a chosen rule and turns the outcome into a message
 * string. DoValidate is the single public entry point. It picks the private check that matches the
 * ValiDateType and passes it the field text s and, for comparison rules, the value o converted to
 * text. It returns the caller's outPut text when the check fails, or an empty string when it
 * passes. The numeric comparisons and LargeThanTen call IsNumeric before converting, and
 * CheckIDCard reuses IsDateTime for the date inside the number. No fields are kept, so the methods
 * share no state and need no call order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace InfoPath.Utils
{
    /// <summary>
    /// 字段验证
    /// </summary>
    public class ValiExp
    {
        #region 校验入口
        /// <summary>
        /// 检验字符串s根据ValiDate进行校验[大小，大小等，相等，不相等,SPACE,URL,邮编，]
        /// </summary>
        /// <param name="vt">ValiDate：LessThan,LessEqualThan,MoreThan,MoreEqualThan,Equals</param>
        /// <param name="s">需要校验的对象</param>
        /// <param name="o">比较用的对象</param>
        /// <param name="outPut">校验不合格的输出内容，如果合格则返回空</param>
        /// <returns>字段合法性的Output内容</returns>
        public static string DoValidate(ValiDateType vt, string s, object o, string outPut)
        {
            // Each rule is tested in turn and every branch returns, so only one check runs per
            // call. Rules that read o call o.ToString(), so a null o throws NullReferenceException
            // for them. The rules that take only s never touch o.
            if (vt == ValiDateType.LessThan)
            {
                // LessThan gets o as an object, unlike the other comparisons, and converts it with
                // Convert.ToDecimal(o). A non-numeric s or o makes the check fail, so outPut is
                // returned.
                if (!LessThan(s, o))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.LessEqualThan)
            {
                if (!LessEqualThan(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.MoreThan)
            {
                if (!MoreThan(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.MoreEqualThan)
            {
                if (!MoreEqualThan(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.Contain)
            {
                if (!Contain(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.StartsWith)
            {
                if (!StartsWith(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.EndsWith)
            {
                if (!EndsWith(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.MatchRegex)
            {
                if (!MatchRegex(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            // NotMatchRegex reuses MatchRegex with the result inverted, so outPut comes back when
            // the pattern does match. Example: s "abc" with o "\d" finds no digit, so the result
            // is "".
            if (vt == ValiDateType.NotMatchRegex)
            {
                if (MatchRegex(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.isEquals)
            {
                if (!isEquals(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            // NotEquals is the inverse of isEquals, so "A" against "a" differs under the ordinal
            // comparison and passes with "".
            if (vt == ValiDateType.NotEquals)
            {
                if (isEquals(s, o.ToString()))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            // LargeThanTen and every rule after it look only at s.
            if (vt == ValiDateType.LargeThanTen)
            {
                if (!LargeThanTen(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.CheckIDCard)
            {
                if (!CheckIDCard(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }

            if (vt == ValiDateType.IsNumeric)
            {
                if (!IsNumeric(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.IsEmail)
            {
                if (!IsEmail(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.NotEmpty)
            {
                if (!NotEmpty(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.IsURL)
            {
                if (!IsURL(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.IsPostNum)
            {
                if (!IsPostNum(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.IsMobile)
            {
                if (!IsMobile(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            if (vt == ValiDateType.IsDateTime)
            {
                if (!IsDateTime(s))
                {
                    return outPut;
                }
                else
                {
                    return "";
                }
            }
            // A ValiDateType with no branch above falls through to the empty string, the same
            // value DoValidate returns for a pass.
            return "";
        }
        #endregion
        #region  验证代码
        /// <summary>
        /// 大于10
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static bool LargeThanTen(string s)
        {
            // The test is strictly greater: "10" converts to 10 and fails, "10.01" passes, and
            // text that IsNumeric rejects fails without being converted.
            if (IsNumeric(s))
            {
                decimal d = Convert.ToDecimal(s);
                if (d > 10)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 检测正则表达式是否匹配
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool MatchRegex(string s, string o)
        {
            // Regex.IsMatch succeeds on a match anywhere in s unless the pattern o carries its own
            // ^ and $ anchors. A null s or o, or an invalid pattern, throws instead of returning
            // false.
            if (Regex.IsMatch(s, o))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证是否包含
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool Contain(string s, string o)
        {
            // String.Contains compares ordinally. An empty o is contained in any s, and a null o
            // throws ArgumentNullException.
            if (s.Contains(o))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证是否以包含某个串开头
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool StartsWith(string s, string o)
        {
            // StartsWith(string) uses the current culture's comparison rules, and an empty o
            // matches any s.
            if (s.StartsWith(o))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证是否以包含某个串结尾
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool EndsWith(string s, string o)
        {
            // EndsWith(string) is also culture-sensitive, and an empty o matches any s.
            if (s.EndsWith(o))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证级别大小,s与o必须是数值
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool LessThan(string s, object o)
        {
            // Both sides must pass IsNumeric before any comparison, so a non-numeric value on
            // either side gives false rather than an exception. Example: s "3" and o "5" gives 3 <
            // 5, true; s "abc" gives false.
            if (IsNumeric(s) && IsNumeric(o.ToString()))
            {
                if (Convert.ToDecimal(s) < Convert.ToDecimal(o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证级别大小,s与o必须是数值
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool LessEqualThan(string s, object o)
        {
            // This uses the same IsNumeric check as LessThan, but equality passes here. So "5"
            // against "5.0" is true, since both convert to the decimal 5.
            if (IsNumeric(s) && IsNumeric(o.ToString()))
            {
                if (Convert.ToDecimal(s) <= Convert.ToDecimal(o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证级别大小,s与o必须是数值
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool MoreThan(string s, object o)
        {
            // This mirrors LessThan with >, so equal values fail.
            if (IsNumeric(s) && IsNumeric(o.ToString()))
            {
                if (Convert.ToDecimal(s) > Convert.ToDecimal(o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 验证级别大小,s与o必须是数值
        /// </summary>
        /// <param name="s"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        private static bool MoreEqualThan(string s, object o)
        {
            // This mirrors LessEqualThan with >=, so equal values pass.
            if (IsNumeric(s) && IsNumeric(o.ToString()))
            {
                if (Convert.ToDecimal(s) >= Convert.ToDecimal(o))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 校验日期格式
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static bool IsDateTime(string s)
        {
            // DateTime.Parse follows the current culture's date formats. Any exception, including
            // ArgumentNullException for a null s, is caught and reported as false.
            try
            {
                DateTime.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 验证是否为空
        /// </summary>
        /// <param name="parmString"></param>
        /// <returns></returns>
        public static bool NotEmpty(string parmString)
        {
            // Only the exact empty string fails; whitespace such as " " counts as non-empty.
            if (parmString == "" || parmString == string.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 是否URL
        /// </summary>
        /// <param name="parmString"></param>
        /// <returns></returns>
        public static bool IsURL(string parmString)
        {
            bool theReturn = false;
            string theExpression = @"(http(s)?://){0,1}([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$";
            theReturn = Regex.IsMatch(parmString, theExpression);
            return theReturn;
        }
        /// <summary>
        /// 验证是否手机
        /// </summary>
        /// <param name="parmString"></param>
        /// <returns></returns>
        public static bool IsMobile(string parmString)
        {
            bool theReturn = false;
            // The number must be exactly 11 digits. The first three are 13x, 17x or 18x with any
            // x, or 150 to 153, 155, 156, 158 or 159, followed by eight more digits. "13812345678"
            // passes, and "15412345678" fails on its prefix.
            string theExpression = @"^(1[378][0-9]|15[0-3689])\d{8}$";
            theReturn = Regex.IsMatch(parmString, theExpression);
            return theReturn;
        }
        /// <summary>
        /// 验证是否邮编
        /// </summary>
        /// <param name="parmString"></param>
        /// <returns></returns>
        public static bool IsPostNum(string parmString)
        {
            bool theReturn = false;
            // The value must be exactly six digits with nothing before or after, so "123456"
            // passes and "12345" or "1234567" fail. In .NET, \d also accepts non-ASCII Unicode
            // digits.
            string theExpression = @"^\d{6}$";
            theReturn = Regex.IsMatch(parmString, theExpression);
            return theReturn;
        }
        /// <summary>
        /// 验证邮件
        /// </summary>
        /// <param name="parmString"></param>
        /// <returns></returns>
        private static bool IsEmail(string parmString)
        {
            bool theReturn = false;
            string theExpression = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";
            theReturn = Regex.IsMatch(parmString, theExpression);
            return theReturn;
        }
        /// <summary>
        /// 是否数字
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static bool IsNumeric(string s)
        {
            try
            {
                // Convert.ToDecimal(string) parses with the current culture, so whether "1,000.5"
                // or "1.000,5" is accepted depends on the locale. A null s converts to 0 without
                // throwing. Only FormatException and OverflowException are turned into false.
                decimal tmp = Convert.ToDecimal(s);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
        /// <summary>
        /// 验证是否等于，包括日期和字符
        /// </summary>
        /// <param name="s"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private static bool isEquals(string s, string to)
        {
            // The string == operator compares ordinally and case-sensitively, and two nulls count
            // as equal.
            if (s == to)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private static bool CheckIDCard(string IDCard)
        {
            // Ai holds one weight for each of the first 17 positions. Wi maps each remainder 0 to
            // 10 of the weighted sum modulo 11 to the expected final character.
            string[] Wi = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] Ai = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            string[] VarArray = ("1,9,8,7,6,5,4,3,2,1,1").Split(',');
            int Len, S, Y;
            string Wix, IDCard1, strtemp;
            int iPmonth, iPday, iBirth;
            Len = IDCard.Length;
            S = 0;
            Y = 0;
            Wix = "";
            IDCard1 = "";
            strtemp = "";
            iPmonth = 0;
            iPday = 0;
            iBirth = 0;
            // Input of any length other than 18 is rejected here, before any parsing.
            if (Len != 18)
            {
                return false;
            }

            if (Len == 18)
            {
                // IDCard1 keeps the 17 body characters; the check character is recomputed and
                // appended to it further down.
                IDCard1 = IDCard.Substring(0, 17);    //get 0-17
            }
            else if (Len == 15)
            {
                IDCard1 = IDCard;               //get all 0-14
                IDCard1 = IDCard1.Substring(0, 6) + "19" + IDCard1.Substring(6, 9);     //change 15char to 18char
            }
            // [0-9] limits the body to ASCII digits, so the Convert.ToInt32 calls on its
            // substrings below cannot fail.
            if (!Regex.IsMatch(IDCard1, @"^[0-9]{17}$"))
                return false;
            // iPmonth takes the four characters at indexes 6 to 9, iPday the two at 10 and 11, and
            // iBirth the two at 12 and 13.
            iPmonth = Convert.ToInt32(IDCard1.Substring(6, 4));
            iPday = Convert.ToInt32(IDCard1.Substring(10, 2));
            iBirth = Convert.ToInt32(IDCard1.Substring(12, 2));
            // Example: a body starting "12345619900307" gives iPmonth 1990, iPday 3 and iBirth 7,
            // which join to strtemp "1990-3-7".
            strtemp = iPmonth + "-" + iPday + "-" + iBirth;
            if (IsDateTime(strtemp))                   //如果出生日期格式正确则判断
            {
                // A parsed date later than the current time rejects the number.
                DateTime dSend = DateTime.Parse(strtemp);
                if (dSend > DateTime.Now)
                {
                    return false;
                }
                int iAge = dSend.Year - Convert.ToDateTime(dSend).Year;
                if (iAge < -140)
                {
                    return false;
                }
            }
            // This check applies whether or not the date parsed: iPday above 12 or iBirth above 31
            // is rejected. The example values 3 and 7 pass.
            if (iPday > 12 || iBirth > 31)
            {
                return false;
            }


            // The weighted sum multiplies each of the 17 digits by the Ai weight at the same
            // index. For example, a sum S of 100 gives Y = 100 % 11 = 1, and Wi[1] = "0" is the
            // expected last character.
            for (int i = 0; i < 17; i++)
            {
                S = S + Convert.ToInt32(IDCard1.Substring(i, 1)) * Convert.ToInt32(Ai[i].ToString());
            }
            Y = S % 11;
            Wix = Wi[Y].ToString();
            IDCard1 = IDCard1 + Wix;
            // The rebuilt 18 characters are compared with the input ignoring case, so a final "X"
            // matches the "x" that Wi stores for remainder 2.
            if (Len == 18 && !string.Equals(IDCard, IDCard1, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            else
                return true;
        }


        #endregion
    }
}
