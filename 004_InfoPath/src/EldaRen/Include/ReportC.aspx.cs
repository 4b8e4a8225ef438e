/*
 * Lists the saved SQL report items (rows of AD_TreeItem with ctype 200, the same ctype that
 * LeftTree links to InfopathSQL.aspx) in a paged DataGrid and lets the user delete them, cancel
 * editing or go to the add page. Page_Load runs once per visit to set localized texts and the
 * pager style, then binds the grid. Every grid event changes the grid's state first (page index,
 * edit index or data) and then calls BindDbGrid, which re-reads the table, because the grid is
 * rebound from the database on every change. The texts, page size and pager style all come from
 * session values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
namespace EldaRen.Include
{
	/// <summary>
	/// Report 的摘要说明。
	/// </summary>
	public class ReportC : System.Web.UI.Page
	{
		#region 页面控件
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.ImageButton btHelp;
		protected System.Web.UI.WebControls.Label Label40;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button btnBackAdmin;

		protected System.Web.UI.WebControls.Label Msg;


		#endregion
		#region Web 窗体设计器生成的代码
		

				
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				// Texts are set only on the first request; on postbacks the controls keep them
				// through view state.
				InitLang();
				// Numeric and NumericFirstLast both map to numbered pages, because the DataGrid
				// pager has only two modes; any other session value leaves the mode set in the
				// markup.
				if((System.Web.UI.WebControls.PagerButtons)Session["PagerButtons"]==System.Web.UI.WebControls.PagerButtons.Numeric  || (System.Web.UI.WebControls.PagerButtons)Session["PagerButtons"]==System.Web.UI.WebControls.PagerButtons.NumericFirstLast)//NextPrev,NextPreviousFirstLast,Numeric,NumericFirstLast
				{
					DataGrid1.PagerStyle.Mode = System.Web.UI.WebControls.PagerMode.NumericPages;
				}
				if((System.Web.UI.WebControls.PagerButtons)Session["PagerButtons"]==System.Web.UI.WebControls.PagerButtons.NextPrevious  || (System.Web.UI.WebControls.PagerButtons)Session["PagerButtons"]==System.Web.UI.WebControls.PagerButtons.NextPreviousFirstLast)
				{
					DataGrid1.PagerStyle.Mode = System.Web.UI.WebControls.PagerMode.NextPrev;
				}
				BindDbGrid();
			}		 
		}

		/// <summary>
		/// Session["Langs"] is the lookup table passed to GetLang, which turns a key into the text
		/// shown; the title joins two looked-up texts.
		/// </summary>
		private void InitLang()
		{
			Dictionary<string,string> dicLng=(Dictionary<string,string>)Session["Langs"];	
			Label40.Text=CrmWinWebLib.Constants.Langs.GetLang("SQLreport",dicLng)+CrmWinWebLib.Constants.Langs.GetLang("titSetup",dicLng);
			Button1.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",dicLng);
			// Both add buttons get the same text and, in InitializeComponent, the same handler, so
			// either one opens the add page.
			Button2.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",dicLng);
			btnBackAdmin.Text=CrmWinWebLib.Constants.Langs.GetLang("Back",dicLng)+CrmWinWebLib.Constants.Langs.GetLang("controlpanel",dicLng);
		}
		#region 绑定
		private void BindDbGrid()
		{
			Dictionary<string,string> dicLng=(Dictionary<string,string>)Session["Langs"];
			// Only columns 0, 1, 2, 3, 5 and 10 get localized headers; the other columns keep the
			// headers set in the markup.
			DataGrid1.Columns[0].HeaderText= CrmWinWebLib.Constants.Langs.GetLang("Edit",dicLng);
			DataGrid1.Columns[1].HeaderText= CrmWinWebLib.Constants.Langs.GetLang("ID",dicLng);
			DataGrid1.Columns[2].HeaderText= CrmWinWebLib.Constants.Langs.GetLang("ItemName",dicLng);
			DataGrid1.Columns[3].HeaderText= CrmWinWebLib.Constants.Langs.GetLang("odr",dicLng);
			DataGrid1.Columns[5].HeaderText= CrmWinWebLib.Constants.Langs.GetLang("SQLreport",dicLng);
			DataGrid1.Columns[10].HeaderText= CrmWinWebLib.Constants.Langs.GetLang("Delete",dicLng);

			// Highest id first, so the newest report is at the top of page 1.
			String mySql="select * from AD_TreeItem where ctype=200 order by id  desc";
			DataSet ds=new DataSet();
			ds = OleDbHelper.ExecuteDataset(Db.Conn,mySql);
			// Page size is read from the session on every bind, so a changed setting applies on
			// the next postback.
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"].ToString());
			DataGrid1.DataSource =ds.Tables[0].DefaultView;
			DataGrid1.DataBind();			
		}
		#endregion
		#region 事件
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the handlers, Load included, are
			// attached before the page raises those events.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button1_Click);
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


		private void Button1_Click(object sender, System.EventArgs e)//add
		{
			Response.Redirect("ReportCADD.aspx");
		}


		
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// An edit index of -1 leaves edit mode; the rebind then draws every row read-only.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string mySql;
			// The key is read from cell 1, the ID column; Convert.ToInt32 keeps the text numeric
			// before it goes into the SQL.
			mySql="delete from AD_TreeItem where " +
				" id="+Convert.ToInt32(e.Item.Cells[1].Text);
			OleDbHelper.ExecuteNonQuery(Db.Conn,mySql);
			// Runs after the delete and before the rebind, so any page index it sets is the one
			// the rebind uses.
			PageDBUtil.PageBackIfLastRow(DataGrid1);
			BindDbGrid();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			BindDbGrid();

		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Get values 

			int pk = (int)DataGrid1.DataKeys[e.Item.ItemIndex];

			// Cells 2 and 4 through 9 each hold one TextBox in edit mode; cell 4 gives the order
			// number and cell 5 the report text stored in info.
			String name = ((TextBox)e.Item.Cells[2].Controls[0]).Text;			
			string linkRpt=((TextBox)e.Item.Cells[5].Controls[0]).Text;
			string fl=((TextBox)e.Item.Cells[6].Controls[0]).Text;
			string fv=((TextBox)e.Item.Cells[7].Controls[0]).Text;
			string ht=((TextBox)e.Item.Cells[8].Controls[0]).Text;
			string od=((TextBox)e.Item.Cells[9].Controls[0]).Text;
			// A non-numeric order value makes Convert.ToInt32 throw before any SQL runs.
			int Odr = Convert.ToInt32(((TextBox)e.Item.Cells[4].Controls[0]).Text);


			// Single quotes are doubled so each value stays inside its quoted SQL literal; for
			// example O'Neil is written as 'O''Neil'.
			String mySql ="UPDATE AD_TreeItem SET name = '"+name.Replace("'","''")+"', "
				+ "odr ="+Odr+"," 
				+ "info ='"+linkRpt.Replace("'","''")+"',"
				+ "serachLabel ='"+fl.Replace("'","''")+"',"
				+ "serachCol ='"+fv.Replace("'","''")+"',"
				+ "havingCol ='"+ht.Replace("'","''")+"',"
				+ "orderCol ='"+od.Replace("'","''")+"'"
				+ "where id = "+pk;

			
			OleDbHelper.ExecuteNonQuery(Db.Conn,mySql);

			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}
		#endregion

		private void btHelp_Click(object sender,ImageClickEventArgs e)
		{
			//点击出现帮助窗口
			string msg="<Script language=javascript>";
			// The script block is written into the response and opens help.aspx in a new window,
			// keyed by the fixed id text.
			msg+=" window.open('../help/help.aspx?id=报表设置','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			msg+="</script>";
			Response.Write(msg);
		}

		protected void btnBackAdmin_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("../admin/admin.aspx");
		}

		

	}
}
