/*
 * Page code-behind whose load handler is empty; its only member is the form1 reference to the
 * server form.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace InfoPath.Inside
{
	/// <summary>
	///		right_top 的摘要说明。
	/// </summary>
	public class right_top : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
