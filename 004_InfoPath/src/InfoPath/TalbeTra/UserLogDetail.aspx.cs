/*
 * Page code-behind whose load handler is empty. It declares only the server form and a field of
 * type InfoPath.Include.Css.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace InfoPath.TalbeTra
{
    /// <summary>
    /// UserLogDetail 的摘要说明。
    /// </summary>
    public class UserLogDetail : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;

        #region Web 窗体设计器生成的代码
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
        #endregion

    }
}
