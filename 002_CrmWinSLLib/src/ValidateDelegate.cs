/*
 * Holds the nested VaDelegate type, a parameterless delegate that returns a Boolean. The class
 * itself has no state and an empty constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace CrmWinSLLib
{
    /// <summary>
    /// 尝试委托。
    /// </summary>
    public class ValidateDelegate
    {
        /// <summary>
        /// 定义一个返回bool值的委托
        /// </summary>
        /// <returns></returns>
        public delegate Boolean VaDelegate();
        public ValidateDelegate()
        {
        }
    }
}
