/*
 * Holds shared read-only message strings for failed input checks: integer, number, date, email, ID
 * card and range or length limits. The LessThan, MoreThan and RegLenth texts end with a colon, so
 * a limit can follow.
 */
namespace CrmWinSLLib
{
    public class AlertType
    {
        public AlertType() { }
        public static readonly string IsInt = "请输入整数";
        public static readonly string IsDecimal = "请输入数字";
        public static readonly string IsNumeric = "请输入数字";
        public static readonly string IsDateTime = "请输入日期格式(如2009-09-10)";
        public static readonly string IsEmail = "请输入Email格式";
        public static readonly string CheckIDCard = "身份证号错误";
        public static readonly string LargeThanTen = "不是大于10";
        public static readonly string LessThan = "请确认输入的数值小于：";
        public static readonly string MoreThan = "请确认输入的数值大于：";
        public static readonly string RegLenth = "请确认输入的字符长度仅限于：";
    }
}
