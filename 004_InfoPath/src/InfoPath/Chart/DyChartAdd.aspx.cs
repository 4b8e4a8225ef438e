/*
 * Code-behind for a page that declares server controls for an application record (ID, creation
 * date, name, description) and a column selector, with two submit/back button pairs split into
 * link-field and plain-field regions. Every event handler here has an empty body, so postbacks run
 * no server logic from this class.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;

namespace InfoPath.Chart
{
    public class DyChartAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Button btnSubmit;
        protected Button btnBack;
        protected Label lblMsg;
        protected Label titAddApplication;
        protected Label lblApplicationID;
        protected TextBox ApplicationID;
        protected Label lblCreateDate;
        protected TextBox CreateDate;
        protected Label lblApplicationName;
        protected TextBox ApplicationName;
        protected Label lblDescription;
        protected TextBox Description;
        protected Label lblLinkMenu;
        /// <summary>
        /// Column picker user control from InfoPath.Include, bound by name to the page markup.
        /// </summary>
        protected InfoPath.Include.ColumnSelect ColumnSelect1;
        protected Button btnSubmit1;
        protected Button btnBack1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #region 连接字段
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
        }
        protected void btnBack_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 普通字段
        protected void btnSubmit1_Click(object sender, EventArgs e)
        {


        }
        protected void btnBack1_Click(object sender, EventArgs e)
        {

        }
        #endregion


    }
}
