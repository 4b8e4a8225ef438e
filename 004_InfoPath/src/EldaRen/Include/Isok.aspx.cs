using System;
using System.Collections.Generic;

namespace EldaRen.Include
{
	/// <summary>
	/// 保存成功后的页面：Session["posttype"] 为 "a" 时是添加，Session["postnew"] 再添加一条，Session["postlist"] 返回列表。
	/// </summary>
	public class Isok : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dictionary<string,string> L=(Dictionary<string,string>)Session["Langs"];
			Msg.Text=CrmWinWebLib.Constants.Langs.GetLang("OK",L)+CrmWinWebLib.Constants.Langs.GetLang((string)Session["posttype"]=="a" ? "Add" : "Edit",L);
			HyperLink1.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",L);
			HyperLink1.NavigateUrl=(string)Session["postnew"];
			HyperLink2.Text=CrmWinWebLib.Constants.Langs.GetLang("BackList",L);
			HyperLink2.NavigateUrl=(string)Session["postlist"];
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
