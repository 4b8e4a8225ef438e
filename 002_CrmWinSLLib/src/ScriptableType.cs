/*
 * Exposes a small object to browser script through ScriptableMember: an uppercasing method and a
 * settable Name.
 */
using System;
using System.Windows.Browser;

namespace CrmWinSLLib
{
    /// <summary>
    /// 定义可供浏览器调用的类型
    /// </summary>
    public class ScriptableType
    {
        /// <summary>
        /// 可供浏览器调用的方法
        /// </summary>
        /// <param name="str">传入字符串</param>
        /// <returns>返回转换为大写的字符串</returns>
        [ScriptableMember]
        public string StringToUpper(string str)
        {
            // Uses current-culture casing; a null str throws.
            return str.ToUpper();
        }

        #region 属性
        [ScriptableMember]
        public string Name
        {
            get;
            set;
        }
        #endregion 属性
    }
}
