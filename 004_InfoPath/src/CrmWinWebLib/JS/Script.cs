using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CrmWinWebLib.JS
{
    /// <summary>
    /// 客户端脚本工具类：通过 HttpContext.Current 在当前页面注册脚本。
    /// </summary>
    public class Script
    {
        private static Page CurrentPage
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Handler as Page; }
        }

        private static void Register(string script)
        {
            Page page = CurrentPage;
            if (page != null)
                page.ClientScript.RegisterStartupScript(page.GetType(), "Script" + script.GetHashCode(), script, true);
        }

        private static string Quote(string s)
        {
            return HttpUtility.JavaScriptStringEncode(s ?? "", true);
        }

        /// <summary>
        /// 弹出提示框。
        /// </summary>
        public static void Show(string message)
        {
            Register("alert(" + Quote(message) + ");");
        }

        /// <summary>
        /// 弹出提示框，之后按需返回上一页、关闭窗口。
        /// </summary>
        public static void Show(string message, bool back, bool close)
        {
            Register("alert(" + Quote(message) + ");" + (back ? "history.back();" : "") + (close ? "window.close();" : ""));
        }

        /// <summary>
        /// 按钮点击前确认。
        /// </summary>
        public static void ShowConfirm(Button button, string message)
        {
            button.Attributes["onclick"] = "return confirm(" + Quote(message) + ");";
        }

        /// <summary>
        /// 页面跳转。
        /// </summary>
        public static void JavaScriptLocationHref(string url)
        {
            Register("window.location.href=" + Quote(url) + ";");
        }

        /// <summary>
        /// 刷新打开本窗口的页面。
        /// </summary>
        public static void RefreshOpener()
        {
            Register("if(window.opener&&!window.opener.closed){window.opener.location.reload();}");
        }
    }
}
