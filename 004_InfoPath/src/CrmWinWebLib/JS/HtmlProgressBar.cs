using System.Web;

namespace CrmWinWebLib.JS
{
    /// <summary>
    /// 页面进度条：向客户端逐段输出进度。
    /// </summary>
    public class HtmlProgressBar
    {
        public static void Start()
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write("<div id=\"progressText\"></div><div style=\"border:1px solid #999;width:300px\"><div id=\"progressBar\" style=\"background:#369;height:12px;width:0\"></div></div>");
            response.Flush();
        }

        public static void Roll(string text, int percent)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write("<script type=\"text/javascript\">document.getElementById('progressText').innerHTML=" + HttpUtility.JavaScriptStringEncode(text, true)
                + ";document.getElementById('progressBar').style.width='" + percent + "%';</script>");
            response.Flush();
        }
    }
}
