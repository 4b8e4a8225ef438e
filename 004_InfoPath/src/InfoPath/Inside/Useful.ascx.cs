using System;

namespace InfoPath.Inside
{
    /// <summary>
    /// 实用工具：tools 目录下各工具页的链接（tools/Webserver.aspx 使用）。
    /// </summary>
    public class Useful : System.Web.UI.UserControl
    {
    }
}
