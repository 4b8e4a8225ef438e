/*
 * User control with an empty load handler, so it adds no server-side logic.
 */
namespace InfoPath.Include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class Footer : System.Web.UI.UserControl
	{
		

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

	
	}
}
