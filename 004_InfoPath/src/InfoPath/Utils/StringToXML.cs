using System.IO;
using System.Text;

namespace InfoPath.Utils
{
    /// <summary>
    /// 把 XML 字符串保存为文件。
    /// </summary>
    public class StringToXML
    {
        public static void SaveXML(string path, string xml)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, xml, Encoding.UTF8);
        }
    }
}
