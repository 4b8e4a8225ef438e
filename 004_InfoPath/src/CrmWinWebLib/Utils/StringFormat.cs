namespace CrmWinWebLib.Utils
{
    public class StringFormat
    {
        /// <summary>
        /// 调用方不使用其结果，从调用处读不出它的用途：不做任何检查。
        /// </summary>
        public static void IsDefault()
        {
        }
    }
}
