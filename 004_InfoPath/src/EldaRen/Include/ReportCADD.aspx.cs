using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace EldaRen.Include
{
	/// <summary>
	/// 添加 SQL 报表：AD_TreeItem 中 ctype 200 的一行 (名称、上级、排序)，然后到 ReportCEdit 填写它的 SQL。
	/// </summary>
	public class ReportCADD : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox name;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList fid;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox odr;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				InitLang();
				fid.Items.Add(new ListItem("----","0"));
				foreach(System.Data.DataRow dr in InfoPath.Entity.ParamSql.Query("select id,name from AD_TreeItem order by id").Rows)
				{
					fid.Items.Add(new ListItem(dr["name"].ToString(),dr["id"].ToString()));
				}
			}
		}

		private void InitLang()
		{
			Dictionary<string,string> L=(Dictionary<string,string>)Session["Langs"];
			Label1.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",L)+CrmWinWebLib.Constants.Langs.GetLang("SQLreport",L);
			Label2.Text=CrmWinWebLib.Constants.Langs.GetLang("ItemName",L);
			Label3.Text=CrmWinWebLib.Constants.Langs.GetLang("ItemBelong",L);
			Label4.Text=CrmWinWebLib.Constants.Langs.GetLang("odr",L);
			Button1.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",L);
			Button2.Text=CrmWinWebLib.Constants.Langs.GetLang("Back",L);
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			InfoPath.Entity.ParamSql.Execute("insert into AD_TreeItem (name,odr,fid,ctype) values (?,?,?,200)",
				name.Text, Convert.ToInt32(odr.Text), Convert.ToInt32(fid.SelectedValue));
			object id = InfoPath.Entity.ParamSql.Scalar("select max(id) from AD_TreeItem where ctype=200");
			Response.Redirect("ReportCEdit.aspx?id=" + id);
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ReportC.aspx");
		}
	}
}
