using System;
using System.Web.UI;

namespace EldaRen.infopath
{
	/// <summary>
	/// 把调用页放在 Session["PrintInfo"] 中的 DataTable 作为 Word 文件发给浏览器。
	/// </summary>
	public class PrintInfoWord : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.GridView GridView1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			GridView1.DataSource=Session["PrintInfo"];
			GridView1.DataBind();
			new InfoPath.DAO.HtmlDataToDoc(this).GridViewDataToWord(GridView1,"PrintInfo");
		}

		public override void VerifyRenderingInServerForm(Control control)
		{
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
