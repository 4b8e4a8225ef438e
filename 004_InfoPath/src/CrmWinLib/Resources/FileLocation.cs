using System.Web;

namespace CrmWinLib.Resources
{
    /// <summary>
    /// 文件位置：站点根目录。
    /// </summary>
    public class FileLocation
    {
        public static string GetLocation()
        {
            return HttpRuntime.AppDomainAppPath.TrimEnd('\\', '/');
        }
    }
}
