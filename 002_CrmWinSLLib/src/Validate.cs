/*
 * Checks a single input string against configurable rules. A control's Validate1 to Validate4
 * strings each hold one rule in the form 'type;param;message', and getValidate splits them. The
 * InitValidate methods turn the type text into a ValiDateType and hand it, with its parameter and
 * message, to an IValidate through AddValiDate. They then return that object's DoValiDate as a
 * delegate. DoValidate evaluates one rule through the private check helpers and returns the
 * message on failure or an empty string on success.
 */
using CrmWinSLLib.SLService;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace CrmWinSLLib
{
    /// <summary>
    /// Rule kinds that DoValidate dispatches on; the InitValidate methods map stored type text such
    /// as '&lt;', '!=' or 'IsEmail' onto these values.
    /// </summary>
    public enum ValiDateType
    {
        NotEmpty,
        IsInt,
        IsNumeric,
        IsDateTime,
        IsEmail,
        IsURL,
        IsMobile,
        IsPostNum,
        CheckIDCard,
        LargeThanTen,                       //大于10
        LessThan,                           //小于
        LessEqualThan,                           //小于或等于
        MoreThan,                        //大于
        MoreEqualThan,                        //大于或等于
        isEquals,                     //等于 数字和字符串都可以 
        NotEquals,                    //不等于
        Contain,                      //包含
        StartsWith,                   //起始于
        EndsWith,                     //结束于
        NotMatchRegex,                //不匹配
        MatchRegex,                    //正则匹配
    }

   
     /// <summary>
     /// Every member is static, so the class is used without an instance; the IValidate object
     /// passed to the InitValidate methods is what carries registered rules.
     /// </summary>
     public class Validate
    {
        /// <summary>
        /// Runs one rule of kind vt on input s, with o as the comparison value, substring or regex
        /// pattern. It returns outPut when the check fails, and an empty string when it passes or
        /// when vt has no branch here, so a non-empty result means failure. For the parameterized
        /// kinds o must be non-null, because each path calls o.ToString(); the other kinds ignore
        /// o, which the InitValidate methods pass as null.
        /// </summary>
        public static string DoValidate(ValiDateType vt, string s, object o, string outPut)
        {
            //小于
            if (vt == ValiDateType.LessThan)
            {
                // LessThan receives o unconverted and converts it itself; for example s '5' with o
                // '10' gives 5 < 10, so the result is the empty string.
                if (!LessThan(s, o))
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            //小于或等于
            else if (vt == ValiDateType.LessEqualThan)
            {
                // Inclusive bound: s '10' with o '10' passes, while s '11' returns outPut.
                if (!LessEqualThan(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }


            //大于
            else if (vt == ValiDateType.MoreThan)
            {
                // Strict bound: s '10' with o '10' fails and returns outPut, and a non-numeric s
                // fails as well because MoreThan then returns false.
                if (!MoreThan(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }
            //大于或等于
            else if (vt == ValiDateType.MoreEqualThan)
            {
                // Inclusive counterpart of MoreThan, so s '10' with o '10' passes here.
                if (!MoreEqualThan(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            //包含
            else if (vt == ValiDateType.Contain)
            {
                // string.Contains compares ordinally and case-sensitively, so s 'Abc' with o 'abc'
                // fails and returns outPut.
                if (!Contain(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            //起始于
            else if (vt == ValiDateType.StartsWith)
            {
                // string.StartsWith(string) uses the current culture's comparison rules, unlike
                // the ordinal Contain test above.
                if (!StartsWith(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            //结束于
            else if (vt == ValiDateType.EndsWith)
            {
                // Also culture-sensitive; an empty o passes for any s, since every string ends
                // with the empty string.
                if (!EndsWith(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }
            //匹配
            else if (vt == ValiDateType.MatchRegex)
            {
                // o is used as a .NET regular expression pattern; an invalid pattern makes
                // Regex.IsMatch throw ArgumentException out of DoValidate.
                if (!MatchRegex(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }


            //不匹配
            else if (vt == ValiDateType.NotMatchRegex)
            {
                // Inverted test: outPut comes back when the pattern does match, and the empty
                // string when it does not.
                if (MatchRegex(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }


            //等于 数字和字符串都可以
            else if (vt == ValiDateType.isEquals)
            {
                // Exact, case-sensitive string equality, so '10' and '10.0' count as different
                // even though both are numeric.
                if (!isEquals(s, o.ToString()))
                {
                    return outPut;
                }
                else
                { return ""; }
            }


            //不等于
            else if (vt == ValiDateType.NotEquals)
            {
                // NotEquals reuses isEquals with the outcome inverted: identical text yields
                // outPut.
                if (isEquals(s, o.ToString()))//相等则返回false
                {
                    return outPut;
                }
                else
                { return ""; }
            }


            //大于10
            else if (vt == ValiDateType.LargeThanTen)
            {
                // The threshold is fixed at 10 and o is not consulted; '10' itself fails because
                // the test is strictly greater.
                if (!LargeThanTen(s))
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            //身份证检查
            else if (vt == ValiDateType.CheckIDCard)
            {
                // CheckIDCard needs exactly 18 characters, so input of any other length returns
                // outPut here.
                if (!CheckIDCard(s))
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            else if (vt == ValiDateType.IsNumeric)
            {
                // An empty s fails here, because Convert.ToDecimal cannot parse an empty string.
                if (!IsNumeric(s))//不是数字则返回默认值
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            else if (vt == ValiDateType.IsEmail)
            {
                // Regex.IsMatch rejects a null input with ArgumentNullException, so s must be
                // non-null for this kind.
                if (!IsEmail(s))//不是邮箱则返回默认值
                {
                    return outPut;
                }
                else
                { return ""; }
            }
            else if (vt == ValiDateType.NotEmpty)
            {
                // Only the zero-length string fails; text made only of spaces counts as filled in.
                if (!NotEmpty(s))//不为空
                {
                    return outPut;
                }
                else
                { return ""; }
            }
            else if (vt == ValiDateType.IsURL)
            {
                // The URL pattern is checked against the whole value s as entered, with no
                // trimming first.
                if (!IsURL(s))//是否是网址
                {
                    return outPut;
                }
                else
                { return ""; }
            }
            else if (vt == ValiDateType.IsPostNum)
            {
                if (!IsPostNum(s))//不匹配邮政编码
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            //手机号码验证，失败则返回默认值
            else if (vt == ValiDateType.IsMobile)
            {
                if (!IsMobile(s))//不为手机号码
                {
                    return outPut;
                }
                else
                { return ""; }
            }

            else if (vt == ValiDateType.IsDateTime)
            {
                // Parsing follows DateTime.Parse with the current culture, so which date formats
                // pass depends on the culture the program runs under.
                if (!IsDateTime(s))
                { return outPut; }
                else { return ""; }
            }


            else return "";
        }






        //检查是否大于10
        private static bool LargeThanTen(string s)
        {
            // Non-numeric text returns false rather than throwing; for example '10.5' gives true
            // and '10' gives false.
            if (IsNumeric(s))
            {
                decimal i = Convert.ToDecimal(s);
                if (i > 10)
                {
                    return true;
                }
                else return false;
            }
            else
                return false;

        }

        //正则匹配
        private static bool MatchRegex(string s, string o)
        {
            // Regex.IsMatch searches anywhere in s unless the pattern itself uses ^ or $, so
            // pattern 'ab' matches 'xaby'.
            if (Regex.IsMatch(s, o))
            {
                return true;
            }
            else return false;
        }
        //子串
        private static bool Contain(string s, string o)
        {
            if (s.Contains(o))
            {
                return true;
            }
            else return false;
        }
        //起始于
        private static bool StartsWith(string s, string o)
        {
            if (s.StartsWith(o))
            {
                return true;
            }
            else return false;
        }

        //结束于
        private static bool EndsWith(string s, string o)
        {
            if (s.EndsWith(o))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        //小于
        private static bool LessThan(string s, object o)
        {
            // Both sides must parse as decimal; if either does not, the rule counts as failed, so
            // a non-numeric entry never satisfies a numeric comparison.
            if (IsNumeric(s) && IsNumeric(o.ToString()))
            {
                // Convert.ToDecimal(o) converts the object directly; from the InitValidate methods
                // o is the string parameter part, parsed with the current culture.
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

        //小于或等于
        private static bool LessEqualThan(string s, object o)
        {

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



        //大于
        private static bool MoreThan(string s, object o)
        {


            // Same numeric rule as LessThan with the strict opposite test, so 10 > 10 is false.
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

        //大于或等于
        private static bool MoreEqualThan(string s, object o)
        {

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
        //检查日期类型
        private static bool IsDateTime(string s)
        {
            try
            {
                // Any exception from DateTime.Parse, including one for null or unparseable text,
                // is caught by the bare catch below and treated as not a date.
                DateTime d = DateTime.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;

        }





        public static bool NotEmpty(string parmString)//非空验证
        {
            if (parmString == "" || parmString == string.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }

        }


        public static bool IsURL(string parmString) //检查URL
        {
            bool flag;
            string str = @"(http(s)?://){0,1}([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$";
            flag = Regex.IsMatch(parmString, str);
            return flag;
        }


        public static bool IsMobile(string parmString)//检查手机电话号码
        {

            bool flag;
            // Accepts 11 digits that start with 13x, 17x, 18x or with 15 followed by 0, 1, 2,
            // 3, 6, 8 or 9.
            string str = @"^(1[378][0-9]|15[0-3689])\d{8}$";
            flag = Regex.IsMatch(parmString, str);
            return flag;



        }



        public static bool IsPostNum(string parmString)//检查邮政编码
        {

            bool flag;
            string str = @"\d{6}";
            flag = Regex.IsMatch(parmString, str);
            return flag;


        }

        private static bool IsEmail(string parmString)
        {

            bool flag;
            // Requires word characters, an '@', and a domain containing a dot followed by word
            // characters; '-', '+', '.' or an apostrophe may join word groups before the '@'.
            string str = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";
            flag = Regex.IsMatch(parmString, str);
            return flag;

        }
        //检查是否为数字类型
        private static bool IsNumeric(string s)
        {
            // Convert.ToDecimal parses with the current culture; only FormatException is caught,
            // so text too large for decimal throws OverflowException to the caller.
            try
            {
                decimal d = Convert.ToDecimal(s);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }

        }

        //检查是否等于
        private static bool isEquals(string s, string to)
        {

            if (s == to)
            {
                return true;
            }
            else
                return false;

        }

        //检查身份证
        private static bool CheckIDCard(string IDCard)
        {
            // Wi[sum % 11] gives the expected 18th character. The final comparison ignores case,
            // so an ID may end in 'x' or 'X'.
            string[] Wi = "1,0,x,9,8,7,6,5,4,3,2".Split(',');   //校验码
            // Checker[i] is the weight for digit i; its 17 entries line up with the 17 digits
            // summed below.
            string[] Checker = "7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2".Split(',');  //加权因子




            int n = IDCard.Length;
            int sum = 0;
            int y = 0;
            string x = "";
            string IDCard17 = "";
            string date = "";
            int year = 0;
            int month = 0;
            int day = 0;
            // Length is tested first, so IDCard.Substring(0, 17) below cannot run past the end of
            // the string.
            if (n != 18)  //位数不够先Pass掉
            {
                return false;
            }
            else
            {
                //取身份证前17的数字
                if (n == 18) { IDCard17 = IDCard.Substring(0, 17); }
                //检查是不是数字
                if (!IDCard17.All(c => c >= '0' && c <= '9')) return false;
                else
                {
                    // Characters 7 to 10 give the birth year, 11 to 12 the month and 13 to 14 the
                    // day; for example a middle part '19900507' yields year 1990, month 5 and day
                    // 7.
                    year = Convert.ToInt32(IDCard17.Substring(6, 4));//年
                    month = Convert.ToInt32(IDCard17.Substring(10, 2));//月
                    day = Convert.ToInt32(IDCard17.Substring(12, 2));//日
                    // The date text is built without zero padding, as in '1990-5-7'; when it does
                    // not parse, the future and age tests below are skipped and only the month and
                    // day range test still applies.
                    date = year.ToString() + "-" + month.ToString() + "-" + day.ToString();//出生日期
                    //对日期进行判断
                    //是否早于现在
                    if (IsDateTime(date))
                    {
                        // Birth dates later than the current moment are rejected.
                        DateTime d1 = DateTime.Parse(date);
                        if (d1 > DateTime.Now)
                        {
                            return false;
                        }
                        //先检查年龄
                        int i = d1.Year - DateTime.Now.Year;
                        // i is the birth year minus the current year, so a birth year more than
                        // 140 years back makes i less than -140 and fails.
                        if (i < -140)
                        {
                            return false;
                        }
                    }
                    //月 日 的范围
                    if (month > 12 || day > 31)
                    {
                        // Reached whether or not the date parsed: a month above 12 or a day above
                        // 31 fails.
                        return false;
                    }


                    // The weighted sum multiplies each of the 17 digits by its Checker weight. A
                    // sum of 145 gives 145 % 11 = 2, and Wi[2] is 'x', so the ID must end in 'x'
                    // or 'X'. A sum of 150 gives remainder 7 and check character '5'.
                    for (int i = 0; i < 17; i++)
                    {
                        sum += Convert.ToInt32(IDCard17.Substring(i, 1)) * Convert.ToInt32(Checker[i].ToString());
                    }
                    //加权因子计算结果
                    y = sum % 11;
                    //检查验证位
                    x = Wi[y].ToString();
                    //组建
                    IDCard17 = IDCard17 + x;
                    //检查身份证是否改动
                    if (n == 18 && !string.Equals(IDCard, IDCard17, StringComparison.OrdinalIgnoreCase))
                    {
                        // The rebuilt value can differ from the input only in its last character,
                        // so this comparison tests just the check character.
                        return false;
                    }


                    // The length, digit, date, range and check-character tests have all passed at
                    // this point.
                    return true;
                }
            }
        }
                     





        //获取第一个验证项
        public static ValidateDelegate.VaDelegate InitValidate1(SLService.Controls contrl,ValidateDelegate.VaDelegate vd,IValidate lt)
        {
            // Validate1 is stored as 'type;param;message', and index 1 yields the type text.
            // contrl.Validate1 must be non-null, because getValidate calls IndexOf on it.
            string validate = getValidate(contrl.Validate1, 1);
            // The tests are separate ifs rather than else-if; since the type texts are all
            // distinct, at most one branch runs, and unknown text adds no rule at all.
            if (validate == "NotEmpty")
            {
                // Kinds that take no parameter pass null as the param and only the message from
                // part 3.
                lt.AddValiDate(ValiDateType.NotEmpty, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "IsEmail")
            {
                lt.AddValiDate(ValiDateType.IsEmail, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "IsNumeric")
            {
                lt.AddValiDate(ValiDateType.IsNumeric, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "IsDateTime")
            {
                lt.AddValiDate(ValiDateType.IsDateTime, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "IsURL")
            {
                lt.AddValiDate(ValiDateType.IsURL, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "IsMobile")
            {
                lt.AddValiDate(ValiDateType.IsMobile, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "IsPostNum")
            {
                lt.AddValiDate(ValiDateType.IsPostNum, null, getValidate(contrl.Validate1, 3));
            }
            if (validate == "CheckIDCard")
            {
                lt.AddValiDate(ValiDateType.CheckIDCard, null, getValidate(contrl.Validate1, 3));
            }
            // Comparison, regex and text kinds pass part 2 as the param; for example '>=;18;...'
            // registers MoreEqualThan with param '18', which DoValidate later compares against.
            if (validate == "=")
            {
                lt.AddValiDate(ValiDateType.isEquals, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "!=")
            {
                lt.AddValiDate(ValiDateType.NotEquals, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "<")
            {
                lt.AddValiDate(ValiDateType.LessThan, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "<=")
            {
                lt.AddValiDate(ValiDateType.LessEqualThan, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == ">")
            {
                lt.AddValiDate(ValiDateType.MoreThan, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == ">=")
            {
                lt.AddValiDate(ValiDateType.MoreEqualThan, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "MatchRegex")
            {
                lt.AddValiDate(ValiDateType.MatchRegex, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "NotMatchRegex")
            {
                lt.AddValiDate(ValiDateType.NotMatchRegex, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "Contain")
            {
                lt.AddValiDate(ValiDateType.Contain, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "StartsWith")
            {
                lt.AddValiDate(ValiDateType.StartsWith, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            if (validate == "EndsWith")
            {
                lt.AddValiDate(ValiDateType.EndsWith, getValidate(contrl.Validate1, 2), getValidate(contrl.Validate1, 3));
            }
            // The vd argument is replaced, not combined: the result is a delegate for
            // lt.DoValiDate, returned even when no branch matched and nothing was added.
            vd = lt.DoValiDate;
            return vd;
        }

        //获取第二个验证项
        public static ValidateDelegate.VaDelegate InitValidate2(SLService.Controls contrl, ValidateDelegate.VaDelegate vd, IValidate lt)
        {
            // Same mapping as InitValidate1, applied to the Validate2 string and registered on the
            // lt passed in; Validate2 must likewise be non-null.
            string validate = getValidate(contrl.Validate2, 1);
            if (validate == "NotEmpty")
            {
                lt.AddValiDate(ValiDateType.NotEmpty, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "IsEmail")
            {
                lt.AddValiDate(ValiDateType.IsEmail, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "IsNumeric")
            {
                lt.AddValiDate(ValiDateType.IsNumeric, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "IsDateTime")
            {
                lt.AddValiDate(ValiDateType.IsDateTime, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "IsURL")
            {
                lt.AddValiDate(ValiDateType.IsURL, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "IsMobile")
            {
                lt.AddValiDate(ValiDateType.IsMobile, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "IsPostNum")
            {
                lt.AddValiDate(ValiDateType.IsPostNum, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "CheckIDCard")
            {
                lt.AddValiDate(ValiDateType.CheckIDCard, null, getValidate(contrl.Validate2, 3));
            }
            if (validate == "=")
            {
                lt.AddValiDate(ValiDateType.isEquals, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "!=")
            {
                lt.AddValiDate(ValiDateType.NotEquals, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "<")
            {
                lt.AddValiDate(ValiDateType.LessThan, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "<=")
            {
                lt.AddValiDate(ValiDateType.LessEqualThan, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == ">")
            {
                lt.AddValiDate(ValiDateType.MoreThan, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == ">=")
            {
                lt.AddValiDate(ValiDateType.MoreEqualThan, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "MatchRegex")
            {
                lt.AddValiDate(ValiDateType.MatchRegex, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "NotMatchRegex")
            {
                lt.AddValiDate(ValiDateType.NotMatchRegex, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "Contain")
            {
                lt.AddValiDate(ValiDateType.Contain, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "StartsWith")
            {
                lt.AddValiDate(ValiDateType.StartsWith, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            if (validate == "EndsWith")
            {
                lt.AddValiDate(ValiDateType.EndsWith, getValidate(contrl.Validate2, 2), getValidate(contrl.Validate2, 3));
            }
            vd = lt.DoValiDate;
            return vd;
        }

        //获取第三个验证项
        public static ValidateDelegate.VaDelegate InitValidate3(SLService.Controls contrl, ValidateDelegate.VaDelegate vd, IValidate lt)
        {
            // Same mapping again for the Validate3 string.
            string validate = getValidate(contrl.Validate3, 1);
            if (validate == "NotEmpty")
            {
                lt.AddValiDate(ValiDateType.NotEmpty, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "IsEmail")
            {
                lt.AddValiDate(ValiDateType.IsEmail, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "IsNumeric")
            {
                lt.AddValiDate(ValiDateType.IsNumeric, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "IsDateTime")
            {
                lt.AddValiDate(ValiDateType.IsDateTime, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "IsURL")
            {
                lt.AddValiDate(ValiDateType.IsURL, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "IsMobile")
            {
                lt.AddValiDate(ValiDateType.IsMobile, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "IsPostNum")
            {
                lt.AddValiDate(ValiDateType.IsPostNum, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "CheckIDCard")
            {
                lt.AddValiDate(ValiDateType.CheckIDCard, null, getValidate(contrl.Validate3, 3));
            }
            if (validate == "=")
            {
                lt.AddValiDate(ValiDateType.isEquals, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "!=")
            {
                lt.AddValiDate(ValiDateType.NotEquals, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "<")
            {
                lt.AddValiDate(ValiDateType.LessThan, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "<=")
            {
                lt.AddValiDate(ValiDateType.LessEqualThan, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == ">")
            {
                lt.AddValiDate(ValiDateType.MoreThan, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == ">=")
            {
                lt.AddValiDate(ValiDateType.MoreEqualThan, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "MatchRegex")
            {
                lt.AddValiDate(ValiDateType.MatchRegex, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "NotMatchRegex")
            {
                lt.AddValiDate(ValiDateType.NotMatchRegex, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "Contain")
            {
                lt.AddValiDate(ValiDateType.Contain, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "StartsWith")
            {
                lt.AddValiDate(ValiDateType.StartsWith, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            if (validate == "EndsWith")
            {
                lt.AddValiDate(ValiDateType.EndsWith, getValidate(contrl.Validate3, 2), getValidate(contrl.Validate3, 3));
            }
            vd = lt.DoValiDate;
            return vd;
        }

        //获取第四个验证项
        public static ValidateDelegate.VaDelegate InitValidate4(SLService.Controls contrl, ValidateDelegate.VaDelegate vd, IValidate lt)
        {
            // Same mapping for the Validate4 string.
            string validate = getValidate(contrl.Validate4, 1);
            if (validate == "NotEmpty")
            {
                lt.AddValiDate(ValiDateType.NotEmpty, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "IsEmail")
            {
                lt.AddValiDate(ValiDateType.IsEmail, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "IsNumeric")
            {
                lt.AddValiDate(ValiDateType.IsNumeric, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "IsDateTime")
            {
                lt.AddValiDate(ValiDateType.IsDateTime, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "IsURL")
            {
                lt.AddValiDate(ValiDateType.IsURL, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "IsMobile")
            {
                lt.AddValiDate(ValiDateType.IsMobile, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "IsPostNum")
            {
                lt.AddValiDate(ValiDateType.IsPostNum, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "CheckIDCard")
            {
                lt.AddValiDate(ValiDateType.CheckIDCard, null, getValidate(contrl.Validate4, 3));
            }
            if (validate == "=")
            {
                lt.AddValiDate(ValiDateType.isEquals, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "!=")
            {
                lt.AddValiDate(ValiDateType.NotEquals, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "<")
            {
                lt.AddValiDate(ValiDateType.LessThan, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "<=")
            {
                lt.AddValiDate(ValiDateType.LessEqualThan, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == ">")
            {
                lt.AddValiDate(ValiDateType.MoreThan, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == ">=")
            {
                lt.AddValiDate(ValiDateType.MoreEqualThan, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "MatchRegex")
            {
                lt.AddValiDate(ValiDateType.MatchRegex, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "NotMatchRegex")
            {
                lt.AddValiDate(ValiDateType.NotMatchRegex, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "Contain")
            {
                lt.AddValiDate(ValiDateType.Contain, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "StartsWith")
            {
                lt.AddValiDate(ValiDateType.StartsWith, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            if (validate == "EndsWith")
            {
                lt.AddValiDate(ValiDateType.EndsWith, getValidate(contrl.Validate4, 2), getValidate(contrl.Validate4, 3));
            }
            // Calling several of the InitValidate methods with one lt passes each rule to its
            // AddValiDate in call order, and each returned delegate is bound to that same object's
            // DoValiDate.
            vd = lt.DoValiDate;
            return vd;
        }


        /// <summary>
        /// Splits a rule string at its first two ';' characters. Index 1 is the text before the
        /// first, index 2 the text between them, and index 3 everything after the second, including
        /// any further ';'. For '&lt;;10;too big', n1 = 1 and n2 = 4, so index 1 gives '&lt;',
        /// index 2 gives Substring(2, 2) = '10' and index 3 gives Substring(5) = 'too big'.
        /// </summary>
        public static string getValidate(string valiArray, int index)
        {
            string s = "";
            // n1 is -1 when there is no ';'; IndexOf(';', 0) then finds none either, so n2 is also
            // -1.
            int n1 = valiArray.IndexOf(';');
            // Starting at n1 + 1 is valid even when the first ';' is the last character, because
            // IndexOf accepts a start equal to the length and returns -1.
            int n2 = valiArray.IndexOf(';', n1 + 1);
            // n1 > 0 requires a non-empty type part, so a string that starts with ';' or has no
            // ';' returns the empty string for index 1.
            if (index == 1)
                if (n1 > 0)
                {
                    s = valiArray.Substring(0, n1);
                    return s;
                }
            if (index == 2)
                if (n1 > 0 && n2 > 0)
                {
                    // The length n2 - n1 - 1 excludes both separators; in 'NotEmpty;;msg' the two
                    // ';' are adjacent, so the param comes back empty.
                    s = valiArray.Substring(n1 + 1, n2 - n1 - 1);
                    return s;
                }
            // Index 3 needs both separators; with only one, as in 'NotEmpty;msg', the message
            // comes back empty.
            if (index == 3)
                if (n1 > 0 && n2 > 0)
                {
                    s = valiArray.Substring(n2 + 1);
                    return s;
                }
            // Any other index, or a string missing the needed separators, falls through to the
            // empty string.
            return s;

        }
    }
}
