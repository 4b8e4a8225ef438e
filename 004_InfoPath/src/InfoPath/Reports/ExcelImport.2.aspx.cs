/*
 * Code-behind for a page with a FileUpload control and two buttons. Page_Load and both click
 * handlers are empty, so a postback from either button runs only the standard page cycle.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using CrmWinLib;

namespace InfoPath.Reports
{
    /// <summary>
    /// ExcelImport 的摘要说明。
    /// </summary>
    public class ExcelImport : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        /// <summary>
        /// ASP.NET fills these fields from the markup controls whose IDs match the field names.
        /// </summary>
        protected System.Web.UI.WebControls.FileUpload FileUpload1;
        protected System.Web.UI.WebControls.Button btnUpload;
        protected System.Web.UI.WebControls.Button Button1;

        #region Web 窗体设计器生成的代码
        protected void Page_Load(object sender, System.EventArgs e)
        {
            
        }
        #endregion

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            
        }
    }
}
