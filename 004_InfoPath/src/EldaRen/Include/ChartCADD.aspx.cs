/*
 * Adds a statistics item as a new row in ad_TreeItem. On first load, Page_Load fills DropDownList1
 * with a "----"/"0" placeholder and then every ad_TreeItem row. It also sets the labels from the
 * session "Langs" dictionary and fills the table list tname. Choosing a table refills the flabel
 * and fvalue column lists from TalbeTra_Tabname through BindCol. Button1 reads the form, inserts
 * the row through Addp, stores the follow-up page targets in Session and redirects to Isok.aspx.
 * When CheckBox1 is checked, the item gets parent id 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using CrmWinWebLib.DAO;
using CrmWinLib.DataBases;

namespace EldaRen.Include
{
	/// <summary>
	/// ChartCADD 的摘要说明。
	/// </summary>
	public class ChartCADD : System.Web.UI.Page
	{
		/// <summary>
		/// Shows either the success text set by Addp or the exception message caught in showlist.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.DataGrid DGValidate;
		protected System.Web.UI.WebControls.TextBox name;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		/// <summary>
		/// Button1_Click parses this text with Convert.ToInt32, so empty or non-numeric text throws
		/// a FormatException there.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox odr;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		/// <summary>
		/// Parent item list. Each value is an ad_TreeItem Id, or "0" for the placeholder, and it
		/// becomes the fid of the inserted row.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		/// <summary>
		/// While checked, the new row gets fid 0 whatever DropDownList1 holds, and the parent and
		/// table lists are disabled.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		/// <summary>
		/// Holds column codes c1..c34 or lu1..lu4 filled by BindCol; the selected code is stored in
		/// the fvalue column.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList fvalue;
		/// <summary>
		/// Values are AD_TreeItem ename strings. The selected one is used both as the lookup key in
		/// BindCol and as the tname of the new row.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList tname;
		protected System.Web.UI.WebControls.DropDownList flabel;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Its selected value is stored unchanged in the ula column of the new row.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ula;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label Label11;

		/// <summary>
		/// The list setup runs only on the first request, so the placeholder is added once at index
		/// 0, ahead of the rows that showlist appends.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{	
				DropDownList1.Items.Clear();
				DropDownList1.Items.Add(new ListItem("----","0"));
				InitLang();
				showlist();
				BindTable();
			}
		}
		private void InitLang()
		{
			// Session["Langs"] must hold a Dictionary<string,string>; any other type makes this
			// cast throw an InvalidCastException.
			System.Collections.Generic.Dictionary<string,string> L = (System.Collections.Generic.Dictionary<string,string>)Session["Langs"];
			Label2.Text=CrmWinWebLib.Constants.Langs.GetLang("AddItem",L);//添加统计项目
			Label3.Text=CrmWinWebLib.Constants.Langs.GetLang("ItemName",L);//统计项目名称
			Label4.Text=CrmWinWebLib.Constants.Langs.GetLang("odr",L);//排序
			Label5.Text=CrmWinWebLib.Constants.Langs.GetLang("OrderNum",L);//排序号
			Label6.Text=CrmWinWebLib.Constants.Langs.GetLang("DataTableName",L);//数据表名称
			Label7.Text=CrmWinWebLib.Constants.Langs.GetLang("flabel",L);//显示字段
			Label8.Text=CrmWinWebLib.Constants.Langs.GetLang("fvalue",L);//数据字段
			Label9.Text=CrmWinWebLib.Constants.Langs.GetLang("ItemBelong",L);//统计项所属统计
			Label10.Text=CrmWinWebLib.Constants.Langs.GetLang("ColumnType",L);//字段性质
			Label11.Text=CrmWinWebLib.Constants.Langs.GetLang("CalNote",L);//统计备注
			Button1.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",L);//添加
			Button2.Text=CrmWinWebLib.Constants.Langs.GetLang("Back",L);//返回上一页面
		}
		private void BindTable()
		{	
			try
			{
				// Picks AD_TreeItem rows that have a parent (Fid not 0), a non-empty ename and a
				// ctype below 11. ename becomes the item value and name becomes the text.
				string SelectSql = "select ename AS dValue,name from AD_TreeItem where  ctype<11 and (Fid <> 0) AND (ename IS NOT NULL) AND (ename <> '')";
				DataSet ds= OleDbHelper.ExecuteDataset(Db.Conn,SelectSql);
				tname.DataSource=ds.Tables[0].DefaultView;
				tname.DataValueField="dValue";
				tname.DataTextField="name";
				tname.DataBind();
				// If the query succeeds but returns no rows, a single placeholder item is added so
				// that tname is not empty.
				if(tname.Items.Count==0)
				{
					ListItem ll = new ListItem("无","无");
					tname.Items.Add(ll);
				}
			}
			catch(Exception ex)
			{
				// A failure is only logged. tname keeps whatever items it had, and the page still
				// renders.
				LogDB.WriteDBLog(ex.ToString(),"Exception","CrmWin.ColumnSelect","");
			}
		}
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; null becomes
		/// an empty string. Example: O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		/// <summary>
		/// Rebuilds ddlColumn from the TalbeTra_Tabname rows whose tname matches. Each caption
		/// column that has text becomes an item whose value is that column's name.
		/// </summary>
		private void BindCol(string tabname,DropDownList ddlColumn)
		{
			string SqlStr = "select * from TalbeTra_Tabname where tname='"+SqlText(tabname)+"'";
			try
			{
				OleDbDataReader Reader=OleDbHelper.ExecuteReader(Db.Conn,SqlStr);
				ddlColumn.Items.Clear();
				while (Reader.Read())
				{ 
					// A "-----" item with an empty value is added for each row read, ahead of that
					// row's columns.
					ddlColumn.Items.Add(new ListItem("-----","")); 
				// Captions whose text is empty, including DBNull (whose ToString is empty), are
				// left out. Example: c1 = "Name" and c2 = "" give the items "-----" and "Name"/c1.
				if(Reader["c1"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c1"].ToString() ,"c1")); }
				if(Reader["c2"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c2"].ToString() ,"c2")); }
				if(Reader["c3"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c3"].ToString() ,"c3")); }
				if(Reader["c4"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c4"].ToString() ,"c4")); }
				if(Reader["c5"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c5"].ToString() ,"c5")); }
				if(Reader["c6"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c6"].ToString() ,"c6")); }
				if(Reader["c7"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c7"].ToString() ,"c7")); }
				if(Reader["c8"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c8"].ToString() ,"c8")); }
				if(Reader["c9"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c9"].ToString() ,"c9")); }
				if(Reader["c10"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c10"].ToString() ,"c10")); }
				if(Reader["c11"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c11"].ToString() ,"c11")); }
				if(Reader["c12"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c12"].ToString() ,"c12")); }
				if(Reader["c13"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c13"].ToString() ,"c13")); }
				if(Reader["c14"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c14"].ToString() ,"c14")); }
				if(Reader["c15"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c15"].ToString() ,"c15")); }
				if(Reader["c16"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c16"].ToString() ,"c16")); }
				if(Reader["c17"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c17"].ToString() ,"c17")); }
				if(Reader["c18"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c18"].ToString() ,"c18")); }
				if(Reader["c19"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c19"].ToString() ,"c19")); }
				if(Reader["c20"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c20"].ToString() ,"c20")); }
				if(Reader["c21"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c21"].ToString() ,"c21")); }
				if(Reader["c22"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c22"].ToString() ,"c22")); }
				if(Reader["c23"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c23"].ToString() ,"c23")); }
				if(Reader["c24"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c24"].ToString() ,"c24")); }
				if(Reader["c25"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c25"].ToString() ,"c25")); }
				if(Reader["c26"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c26"].ToString() ,"c26")); }
				if(Reader["c27"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c27"].ToString() ,"c27")); }
				if(Reader["c28"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c28"].ToString() ,"c28")); }
				if(Reader["c29"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c29"].ToString() ,"c29")); }
				if(Reader["c30"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c30"].ToString() ,"c30")); }
				if(Reader["c31"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c31"].ToString() ,"c31")); }
				if(Reader["c32"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c32"].ToString() ,"c32")); }
				if(Reader["c33"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c33"].ToString() ,"c33")); }
				if(Reader["c34"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["c34"].ToString() ,"c34")); }

				// The lookup captions are read from clu1..clu4, but their item values drop the
				// leading "c" and become lu1..lu4.
				if(Reader["clu1"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["clu1"].ToString() ,"lu1")); }
				if(Reader["clu2"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["clu2"].ToString() ,"lu2")); }
				if(Reader["clu3"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["clu3"].ToString() ,"lu3")); }
				if(Reader["clu4"].ToString()!="")
				{ ddlColumn.Items.Add(new ListItem(Reader["clu4"].ToString() ,"lu4")); }
				}
				Reader.Close(); 
			}
			catch(Exception e)
			{ throw e;}
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent must run before base.OnInit so that Page_Load and the click handlers
		/// are attached before the Load event fires.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


		private void Button1_Click(object sender, System.EventArgs e)
		{
			// fid is parsed before the checkbox test, so DropDownList1.SelectedValue must be an
			// integer even when the checkbox will replace it with 0.
			int fid=Convert.ToInt32(DropDownList1.SelectedValue);

			if(this.CheckBox1.Checked==true){fid=0;}
			if(ValidateCustom()==false) return ; 
			// The arguments follow Addp's parameter order: name, table, order, data field, parent
			// id, display field, ula.
			Addp(name.Text,this.tname.SelectedValue,Convert.ToInt32(odr.Text),fvalue.SelectedValue,fid,flabel.SelectedValue,ula.SelectedValue);//+1
			// These values are stored before the redirect so the next page in the same session can
			// read them: posttype "a", and ChartC.aspx as both follow-up targets.
			Session["posttype"]="a";
			Session["postnew"]="ChartC.aspx";
			Session["postlist"]="ChartC.aspx";
			// Redirect ends the current response, so no code after it runs.
			this.Page.Response.Redirect("../Include/Isok.aspx");
			
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ChartC.aspx");
		}
		private bool ValidateCustom()
		{ return true; }

		/// <summary>
		/// Appends every ad_TreeItem row in id order, with Name as the text and Id as the value. It
		/// then selects the placeholder, so the default parent is "0".
		/// </summary>
		private void showlist()
		{
			string SqlStr = "Select * from ad_TreeItem  order by id";
			try
			{
				OleDbDataReader Reader=OleDbHelper.ExecuteReader(Db.Conn,SqlStr);
				while (Reader.Read())
				{ 
					DropDownList1.Items.Add(new ListItem(Reader["Name"].ToString() ,Reader["Id"].ToString())); 
				}
				DropDownList1.Items[0].Selected=true;
				Reader.Close(); 
			}
			catch(Exception e)
			{
				// On failure, the message appears in Msg and the list keeps only the items added
				// before the error.
				Msg.Text = e.Message.ToString();
			}
		}
		private void Addp(string name,string tname,int odr ,string fvalue,int fid,string flabel,string ula)
		{
			// Every string goes through SqlText, while odr and fid are written as bare numbers.
			// ctype is fixed at 300, which is outside BindTable's ctype<11 filter, so the new row
			// never appears in tname.
			string SqlAdd="insert into ad_TreeItem (name,tname,odr,fvalue,fid,flabel,ula,ctype) VALUES ('"+SqlText(name)+"','"+SqlText(tname)+"',"+odr+",'"+SqlText(fvalue)+"',"+fid+",'"+SqlText(flabel)+"','"+SqlText(ula)+"',300) ";
			OleDbHelper.ExecuteNonQuery(Db.Conn,SqlAdd);
			Msg.Text="已成功添加记录，刷新(按F5)可看到效果。";
		}

		/// <summary>
		/// Disables the parent and table lists while the box is checked, and enables them again
		/// when it is cleared.
		/// </summary>
		private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.CheckBox1.Checked == true) 
			{ DropDownList1.Enabled=false;tname.Enabled=false; } 
			else
			{ DropDownList1.Enabled=true;tname.Enabled=true; } 
		}

		/// <summary>
		/// Both column lists are rebuilt from the same table, so flabel and fvalue end up with
		/// identical items.
		/// </summary>
		protected void ddlTable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BindCol(tname.SelectedValue,flabel);
			BindCol(tname.SelectedValue,fvalue);
		}


	}
}
