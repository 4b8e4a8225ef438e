using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace CrmWinWebLib.Utils
{
    /// <summary>
    /// 打印工具类。
    /// </summary>
    public class PrintHelper
    {
        /// <summary>
        /// 只输出控件的内容并调用浏览器打印。
        /// </summary>
        public static void PrintWebControl(Control ctrl)
        {
            StringWriter sw = new StringWriter();
            HtmlForm form = new HtmlForm();
            ctrl.Page.Controls.Add(form);
            form.Controls.Add(ctrl);
            form.RenderControl(new HtmlTextWriter(sw));
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.Write("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /></head><body onload=\"window.print();\">");
            response.Write(sw.ToString());
            response.Write("</body></html>");
            response.End();
        }
    }
}
