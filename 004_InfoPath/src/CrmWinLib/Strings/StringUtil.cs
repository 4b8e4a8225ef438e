namespace CrmWinLib.Strings
{
    /// <summary>
    /// 字符串工具。
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 整理文本框输入：null 变空串，去掉首尾空白。
        /// 不转义引号：登录查询用参数传值，转义后含单引号的用户名或密码就对不上了。
        /// </summary>
        public static string TBCode(string s)
        {
            return s == null ? "" : s.Trim();
        }
    }
}
