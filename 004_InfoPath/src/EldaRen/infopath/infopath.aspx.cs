/*
 * Lists, filters, sorts, pages and deletes the rows of a database table whose name is held in
 * Session["id"], using ASP.NET WebForms controls over an OLE DB connection. On the first request
 * Page_Load checks the row count and the user's role level, sets which buttons are visible and
 * binds the grid. Each bind (BindDbGrid, BindDbGridDESC or BindDbGridnoPage) builds one SQL string
 * from the search controls and the role. It then calls showlabel, which sets column headers,
 * visibility and widths from a TalbeTra_Tabname row, and after that voidLimit, which hides the
 * columns listed for the current user in TalbeTra_limit. RoleID is only a field, so each postback
 * recomputes it before event handlers use it to filter rows. Sorting alternates direction through
 * Session["iDesc"], and adding or editing a row redirects to pathEdit.aspx.
 */
using System;
using System.Data;
using System.IO;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using InfoPath.Entity;
using CrmWinWebLib.Constants;
using InfoPath.Include;
using Doddle.Importing;
using CrmWinWebLib.JS;
using System.Collections.Generic;
using System.Configuration;

namespace EldaRen.infopath
{
	/// <summary>
	/// infopath 的摘要说明。
	/// </summary>
	public class infopath : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.Label Label11;
		/// <summary>
		/// Free-text box with two meanings: a keyword matched with LIKE across many columns, or,
		/// when RadioButtonList1 has index 1, the id of a saved search whose script getsql inserts
		/// into the WHERE clause.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox TbxS1;
		protected System.Web.UI.WebControls.Button Btsearch;
		/// <summary>
		/// Holds the table name copied from Session["id"] on first load. Its text survives
		/// postbacks in view state, and later handlers read the table name from here rather than
		/// from the session.
		/// </summary>
		protected System.Web.UI.WebControls.Label lbltabID;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Page picker filled by Tbpagelist with 1-based page numbers; Btpage_Click converts the
		/// chosen one back to a 0-based grid index.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList tpage;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Button Btpage;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
		protected System.Web.UI.WebControls.Label lblTotalPages;
		protected System.Web.UI.WebControls.Button Bttime;
		/// <summary>
		/// Chooses the date column for the From/To range filter; index 0 is the "-----"
		/// placeholder, which turns the filter off.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList DLS1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Button BtSrh;
		protected System.Web.UI.WebControls.Button btnDel;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnPrint;
		protected System.Web.UI.WebControls.Button btnExport;
		protected System.Web.UI.WebControls.Button btnImport;
		protected System.Web.UI.WebControls.Button btnRefresh;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox TbxName1;
		/// <summary>
		/// Chooses the column for the single-field search in TbxName1; index 0 is the "-----"
		/// placeholder, which turns this filter off.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList DropDownList3;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.DropDownList ddlReport;
		protected ExcelImport ExcelImport1;
		/// <summary>
		/// Role level from Role.GetRole. Because the page object is rebuilt on every request, this
		/// must be set in Page_Load before any handler calls a bind method, since BindDbGrid uses
		/// it to narrow rows to the user or the department.
		/// </summary>
		private int RoleID=0;

		/// <summary>
		/// Dataset from the last BindDbGrid or BindDbGridnoPage call; it supplies both the grid
		/// source and the total row count shown in lblTotalPages.
		/// </summary>
		public System.Data.DataSet ld3=null;

		/// <summary>
		/// Sets the captions of buttons and labels from the language dictionary kept in
		/// Session["Langs"]; BtSrh and Label6 share the "S1" key, so they always show the same
		/// text.
		/// </summary>
		private void InitLang()
        {
			System.Collections.Generic.Dictionary<string,string> dicLangItems ; 
            dicLangItems=(System.Collections.Generic.Dictionary<string,string>)Session["Langs"];
				
			Btsearch.Text=Langs.GetLang("btnSearch",dicLangItems);
			btnAdd.Text=Langs.GetLang("Add",dicLangItems); 
			btnDel.Text=Langs.GetLang("Delete",dicLangItems);
			btnPrint.Text=Langs.GetLang("Print",dicLangItems);
			btnExport.Text=Langs.GetLang("export",dicLangItems);
			btnImport.Text=Langs.GetLang("import",dicLangItems);
			btnRefresh.Text=Langs.GetLang("Refresh",dicLangItems);
			Bttime.Text=Langs.GetLang("S2",dicLangItems);
			BtSrh.Text=Langs.GetLang("S1",dicLangItems);
			Label6.Text=Langs.GetLang("S1",dicLangItems);
			Label2.Text=Langs.GetLang("From",dicLangItems);
			Label3.Text=Langs.GetLang("To",dicLangItems);

		    if(System.Configuration.ConfigurationManager.AppSettings.Get("SoftName")!="晨曦.万象InfoPath智能平台软件"||
				System.Configuration.ConfigurationManager.AppSettings.Get("Copyright")!="晨曦软件")
			{
				Response.End();
			}
		}
		/// <summary>
		/// Runs before any control event handler. On the first request it does the full setup and
		/// bind; on a postback it only recomputes RoleID so the handlers that follow filter rows
		/// correctly.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				// Session["id"] must hold a table name. If that table has more than 1500 rows (for
				// example 1501), the response ends before anything is bound.
				if(getnums(Session["id"].ToString())>1500)
				{
					Response.End();
				}
				InitLang();
				// Looks up the "ename" value of the AD_TreeItem row whose id is the table name,
				// then asks Role.GetRole for this user's level on it. Level 0 means no access and
				// sends the user back to the home page.
				string tabname=PageDBUtil.GetNameByID(Session["id"].ToString(),"ename","id","AD_TreeItem").ToString();
				this.RoleID=Role.GetRole(Session["Name"].ToString(),tabname);
				if(this.RoleID==0)
				{
					Response.Redirect("../Inside/Home.aspx");
					
				}

				// Level 1 is read-only: every editing and data-transfer button is hidden, and so
				// is grid column 0.
				if(this.RoleID==1)
				{
					btnAdd.Visible=false;
					btnDel.Visible=false; //删除显示
					btnExport.Visible=false;
					btnImport.Visible=false;
					btnRefresh.Visible=false;
					DataGrid1.Columns[0].Visible=false;
				}
				
				// Levels 2 to 5 keep Add but lose Delete, Export, Import and Refresh.
				if(this.RoleID>=2 && this.RoleID<=5)
				{
					btnDel.Visible=false;
					btnExport.Visible=false;
					btnImport.Visible=false;
					btnRefresh.Visible=false;
				}

				// Level 6 and above get all buttons. Whatever is set here, export and import are
				// hidden again at the end of Page_Load on every request.
				if(this.RoleID>=6)
				{
					btnDel.Visible=true;
					btnExport.Visible=true;
					btnImport.Visible=true;
					btnRefresh.Visible=true;

				}
				// Maps the user's PagerButtons preference from the session onto the DataGrid
				// pager: the two numeric styles become numbered pages and the two next/previous
				// styles become Prev/Next links; any other value keeps the grid's current mode.
				if((PagerButtons)Session["PagerButtons"]==PagerButtons.Numeric||(PagerButtons)Session["PagerButtons"]==PagerButtons.NumericFirstLast)
				{
					DataGrid1.PagerStyle.Mode=PagerMode.NumericPages;
				}
				if((PagerButtons)Session["PagerButtons"]==PagerButtons.NextPrevious||(PagerButtons)Session["PagerButtons"]==PagerButtons.NextPreviousFirstLast)
				{
					DataGrid1.PagerStyle.Mode=PagerMode.NextPrev;
				}
				// Adds a client-side confirm; returning false from onclick cancels the postback,
				// so pressing Cancel deletes nothing.
				btnDel.Attributes["OnClick"]="{return confirm('您确定删除吗？');}";
				btnPrint.Attributes["OnClick"]="{return print();}";
				if(!IsPostBack)
				{
					// The date range defaults to yesterday through today. TextBox2 is the lower
					// bound and TextBox1 the upper bound of the DATEDIFF filter in the bind
					// methods.
					this.TextBox2.Text=System.DateTime.Now.AddDays(-1).ToShortDateString();
					this.TextBox1.Text=System.DateTime.Now.ToShortDateString();
					
					// Column 2 carries the record number; DataGrid1_SelectedIndexChanged reads it
					// from Cells[2] to build the edit link.
					DataGrid1.Columns[2].Visible=false; //自动编码列
					DataGrid1.Columns[42].Visible=false;

					lbltabID.Text=Session["id"].ToString();
					lblTitle.Text=Session["dsc"].ToString();
					// Binds first, sorted by 自动编号 descending. Tbpagelist must come after this call
					// because DataGrid1.PageCount is only known once the grid has been data-bound.
					this.BindDbGrid("自动编号",Session["id"].ToString()); //绑定显示所有记录
					Tbpagelist();			//得到页列表
					Session["postlist"]="infopath.aspx";
					DataGrid1.Columns[0].Visible=true;
					DataGrid1.Columns[44].Visible=true;

					voidLimit();
				}
			}
			else
			{
				// Postback path: RoleID is looked up again exactly as on the first request, but
				// without the redirect for level 0 and without touching button visibility.
				string tabname=PageDBUtil.GetNameByID(Session["id"].ToString(),"ename","id","AD_TreeItem").ToString();
				this.RoleID=Role.GetRole(Session["Name"].ToString(),tabname);
			}
			// Runs on every request, after the role logic above, so these two buttons never
			// render.
			btnExport.Visible=false;
			btnImport.Visible=false;
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Wires the event handlers in InitializeComponent before base.OnInit, so they are attached
		/// before view state and postback events are processed.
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
			this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
			this.Bttime.Click += new System.EventHandler(this.Bttime_Click);
			this.BtSrh.Click += new System.EventHandler(this.BtSrh_Click);
			this.RadioButtonList1.SelectedIndexChanged += new System.EventHandler(this.RadioButtonList1_SelectedIndexChanged);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGrid1_SortCommand);
			this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// DataGrid only records the new page index; the grid has to be rebound for the rows of
		/// that page to appear.
		/// </summary>
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.DataGrid1.CurrentPageIndex=e.NewPageIndex;
			BindDbGrid("自动编号",lbltabID.Text);
		}
		/// <summary>
		/// Resets to the first page so that a smaller result set cannot leave CurrentPageIndex past
		/// the last page.
		/// </summary>
		private void Btsearch_Click(object sender, System.EventArgs e)
		{
			this.DataGrid1.CurrentPageIndex=0;
			if(RadioButtonList1.SelectedIndex==0)
			{
				this.BindDbGrid("自动编号",lbltabID.Text);
			}
			else
			{
				// The saved-search mode (index 1) applies to this bind only. Resetting the radio
				// list afterwards makes later binds treat TbxS1 as a plain keyword again.
				this.BindDbGrid("自动编号",lbltabID.Text);
				RadioButtonList1.SelectedIndex=0;

			}
		}

		/// <summary>
		/// Returns the row count of the table named by typename, with the name wrapped in square
		/// brackets. Any database error is rethrown wrapped in a new Exception with a short
		/// message.
		/// </summary>
		private int getnums(string typename)
		{
			string sqlStr;
			
			sqlStr="SELECT count(0) from ["+typename+"] ";
			try
			{
				return Convert.ToInt32(OleDbHelper.ExecuteScalar(Db.Conn,sqlStr));
			}
			catch(Exception ex)
			{
				throw new Exception("错误",ex);
			}

		}

		#region 绑定数据
		/// <summary>
		/// Main bind. It builds one SELECT from the branch, the keyword or saved search, the date
		/// range, the single-field search and the role, orders it descending by sort, and binds the
		/// current page. It then applies showlabel before DataBind and voidLimit after it.
		/// </summary>
		public void BindDbGrid(string sort,string typename)    // 绑定
		{
			string sqlStr="";
			// An empty table name stops the request outright rather than running a query against
			// "[]".
			if(typename=="")
			{
				Response.End();
				Response.Close();
			}
			// Every row shown is limited to the user's branch, taken from Session["BranchID"] with
			// quotes doubled by SqlEscape.
			sqlStr="select * from ["+typename+"] where  BranchID='"+SqlEscape(Session["BranchID"].ToString())+"' ";
			if(TbxS1.Text!="")
			{
				if(RadioButtonList1.SelectedIndex==1)
				{
					// Saved-search mode: getsql returns the stored script, or "1=1" when no saved
					// search has the id typed in TbxS1, which leaves the WHERE clause unchanged.
					sqlStr+=" and  "+getsql()+"  ";
				}
				else
				{
					// Keyword mode: a row matches if any listed column contains the keyword. For
					// example "ab" produces c1 like '%ab%' or c2 like '%ab%' and so on, all inside
					// one parenthesised OR group so it ANDs cleanly with the branch filter.
					string key=SqlEscape(TbxS1.Text);
					sqlStr=sqlStr+" and (  c1 like '%"+key+"%' or c2 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c3 like '%"+key+"%' or c4 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c5 like '%"+key+"%' or c6 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c7 like '%"+key+"%' or c8 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c9 like '%"+key+"%' or c10 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c11 like '%"+key+"%' or c12 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c26 like '%"+key+"%' or c27 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c28 like '%"+key+"%' or c29 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c30 like '%"+key+"%' or lu1 like '%"+key+"%' ";
					sqlStr=sqlStr+" or lu2 like '%"+key+"%' or lu3 like '%"+key+"%' ";
					sqlStr=sqlStr+" or UserName like '%"+key+"%' or Lastdate like '%"+key+"%' ";
					sqlStr=sqlStr+" or lu4 like '%"+key+"%' or 备注 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c13 like '%"+key+"%')";
				}
			}

			if(DLS1.SelectedIndex>0)	//日期模糊查询
			{
				// Keeps rows whose chosen date column falls on or between the two days.
				// DATEDIFF(day, col, From) <= 0 means col's day is not before From, and
				// DATEDIFF(day, col, To) >= 0 means col's day is not after To. With From one day
				// ago and To today, yesterday's and today's rows remain.
				sqlStr=sqlStr+" AND DATEDIFF(day,[" +DLS1.SelectedValue+ "],'" +SqlEscape(TextBox2.Text)+ "') <=0";
				sqlStr=sqlStr+" AND DATEDIFF(day,[" +DLS1.SelectedValue+ "],'" +SqlEscape(TextBox1.Text)+ "') >=0";
			}
			if(DropDownList3.SelectedIndex>0)		//查询
			{
				// c14 to c21 are matched exactly with "="; every other column uses a
				// contains-style LIKE. For example "x" with c3 gives c3 like '%x%', while with c15
				// it gives c15 = 'x'.
				if(DropDownList3.SelectedValue=="c14" ||DropDownList3.SelectedValue=="c15" 
					|| DropDownList3.SelectedValue=="c16"||DropDownList3.SelectedValue=="c17" || DropDownList3.SelectedValue=="c18"
					||DropDownList3.SelectedValue=="c19"||DropDownList3.SelectedValue=="c20"||DropDownList3.SelectedValue=="c21")
				{
					sqlStr=sqlStr+" AND " +DropDownList3.SelectedValue+ " =  '" +SqlEscape(TbxName1.Text)+ "' ";
				}
				else
				{
				      sqlStr=sqlStr+" AND " + DropDownList3.SelectedValue +" like  '%"+SqlEscape(TbxName1.Text)+"%' "; 
				}
									
			}
			
			// The DontDelete_Notes table skips role scoping. Elsewhere levels 1 to 3 see only rows
			// whose UserName is theirs, levels 4 and 6 see only their department's rows (DepName
			// equal to Session["DeptID"]), and level 5 and levels 7 and up get no extra filter.
			if(typename!="DontDelete_Notes" )
			{
				if(this.RoleID>0 && this.RoleID<4)
				{
					sqlStr=sqlStr+" AND UserName='" +  SqlEscape(Session["Name"].ToString())+"' ";
				}

				if(this.RoleID==4 || this.RoleID==6)
				{
					sqlStr=sqlStr+" AND DepName='" +  SqlEscape(Session["DeptID"].ToString())+"' ";
				}
			}

			
			// The sort column is placed straight into ORDER BY; it comes either from the fixed
			// 自动编号 column or from a grid column's SortExpression.
			sqlStr+=" order by "+sort+" desc ";
			ld3=OleDbHelper.ExecuteDataset(Db.Conn,sqlStr);
			// PageSize has to be set before DataBind, because the grid slices the bound rows into
			// pages during binding.
			this.DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"].ToString());
			this.DataGrid1.DataSource  =ld3.Tables[0].DefaultView; 
			this.ViewState["dt"]=ld3.Tables[0]; 
			// showlabel rewrites the header text, visibility and width of each column and rebuilds
			// both search dropdowns. It runs before DataBind so the rendered grid uses these
			// settings.
			showlabel(lbltabID.Text);
			this.DataGrid1.DataBind(); 
			if((PagerButtons)Session["PagerButtons"]==PagerButtons.Numeric||(PagerButtons)Session["PagerButtons"]==PagerButtons.NumericFirstLast)
			{
				DataGrid1.PagerStyle.Mode=PagerMode.NumericPages;
			}
			if((PagerButtons)Session["PagerButtons"]==PagerButtons.NextPrevious||(PagerButtons)Session["PagerButtons"]==PagerButtons.NextPreviousFirstLast)
			{
				DataGrid1.PagerStyle.Mode=PagerMode.NextPrev;
			}
			// Items.Count is the number of rows on the current page only. For example, 53 rows
			// with a page size of 20 show "53" in total and 13 on page 3.
			lblTotalPages.Text="总共有"+ld3.Tables[0].Rows.Count.ToString()+"条记录; 当前页有"+DataGrid1.Items.Count.ToString() +"条记录; 当前<A HREF=../Inside/UserConfig.aspx>设置</A>"+DataGrid1.PageSize.ToString()+"条记录/每页";
			// Runs after showlabel because voidLimit can only hide columns; calling it earlier
			// would let showlabel switch those columns back on.
			voidLimit();
		
		}

	
		/// <summary>
		/// Ascending counterpart used by DataGrid1_SortCommand. ORDER BY has no direction here, so
		/// rows come back ascending. Unlike BindDbGrid, its keyword search leaves out UserName and
		/// Lastdate, and its single-field search always uses exact equality.
		/// </summary>
		private void BindDbGridDESC(string sort,string typename)    // 绑定
		{
			string sqlStr="";
			sqlStr="select * from ["+typename+"] where BranchID='"+SqlEscape(Session["BranchID"].ToString())+"'   ";
			if(TbxS1.Text!="")
			{
				if(RadioButtonList1.SelectedIndex==1)
				{
					sqlStr+=" and " + getsql()+"  ";
				}
				else
				{
					string key=SqlEscape(TbxS1.Text);
					sqlStr=sqlStr+" and (  c1 like '%"+key+"%' or c2 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c3 like '%"+key+"%' or c4 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c5 like '%"+key+"%' or c6 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c7 like '%"+key+"%' or c8 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c9 like '%"+key+"%' or c10 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c11 like '%"+key+"%' or c12 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c26 like '%"+key+"%' or c27 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c28 like '%"+key+"%' or c29 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c30 like '%"+key+"%' or lu1 like '%"+key+"%' ";
					sqlStr=sqlStr+" or lu2 like '%"+key+"%' or lu3 like '%"+key+"%' ";
					sqlStr=sqlStr+" or lu4 like '%"+key+"%' or 备注 like '%"+key+"%' ";

					sqlStr=sqlStr+" or c13 like '%"+key+"%')";
				}
			}
			if(DLS1.SelectedIndex>0)	//日期模糊查询
			{
				sqlStr=sqlStr+" AND DATEDIFF(day,[" +DLS1.SelectedValue+ "],'" +SqlEscape(TextBox2.Text)+ "') <=0";
				sqlStr=sqlStr+" AND DATEDIFF(day,[" +DLS1.SelectedValue+ "],'" +SqlEscape(TextBox1.Text)+ "') >=0";
			}
			if(DropDownList3.SelectedIndex>0)		//查询
			{
				// Exact match for every column, including the ones BindDbGrid searches with LIKE,
				// so after an ascending sort "ab" no longer finds "abc".
				sqlStr=sqlStr+" AND " + DropDownList3.SelectedValue +"='"+SqlEscape(TbxName1.Text)+"'";
			}
			
			if(typename!="DontDelete_Notes" )
			{
				if(this.RoleID>0 && this.RoleID<4)
				{
					sqlStr=sqlStr+" AND UserName='" +  SqlEscape(Session["Name"].ToString())+"' ";
				}

				if(this.RoleID==4 || this.RoleID==6)
				{
					sqlStr=sqlStr+" AND DepName='" +  SqlEscape(Session["DeptID"].ToString())+"' ";
				}
			}
			
			sqlStr+=" order by "+sort+"  ";
					
			// The rows go into a local dataset rather than ld3, so the ld3 field still holds the
			// previous descending result.
			DataSet dts=new DataSet();
			dts=OleDbHelper.ExecuteDataset(Db.Conn,sqlStr);
			
			this.DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"].ToString());
			this.DataGrid1.DataSource  =dts.Tables[0].DefaultView; 
            this.ViewState["dt"]=dts.Tables[0]; 
			showlabel(lbltabID.Text);
			this.DataGrid1.DataBind(); 
			if((PagerButtons)Session["PagerButtons"]==PagerButtons.Numeric||(PagerButtons)Session["PagerButtons"]==PagerButtons.NumericFirstLast)
			{
				DataGrid1.PagerStyle.Mode=PagerMode.NumericPages;
			}
			if((PagerButtons)Session["PagerButtons"]==PagerButtons.NextPrevious||(PagerButtons)Session["PagerButtons"]==PagerButtons.NextPreviousFirstLast)
			{
				DataGrid1.PagerStyle.Mode=PagerMode.NextPrev;
			}
			lblTotalPages.Text="总共有"+dts.Tables[0].Rows.Count.ToString()+"条记录; 当前页有"+DataGrid1.Items.Count.ToString() +"条记录; 当前<A HREF=../include/EmployeConfig.aspx>设置</A>"+DataGrid1.PageSize.ToString()+"条记录/每页";
			
			voidLimit();
		}

		/// <summary>
		/// Reads the first TalbeTra_search row whose id equals TbxS1 and returns its script column
		/// as a WHERE fragment. Double quotes are turned into single quotes so the text fits SQL
		/// string literals, and each lowercase "delete" or "drop" is replaced with a space.
		/// </summary>
		private string getsql()
		{
			string tem="";	
			string tem1="";
			tem="select top 1 * from  ["+"TalbeTra_search]"+" where id='"+SqlEscape(TbxS1.Text)+"'";
			OleDbDataReader ldr=OleDbHelper.ExecuteReader(Db.Conn,tem);
			if(ldr.Read())
			{
				tem1=ldr["script"].ToString().Replace("\"","'");	
				tem1=tem1.Replace("delete"," ");
				tem1=tem1.Replace("drop"," ");
				ldr.Close();
				return tem1;
			}
			else
			{
				// With no matching saved search this returns an always-true condition, so "and
				// 1=1" still leaves valid SQL.
				return "1=1";
			}

		}

		/// <summary>
		/// Doubles each single quote so a value stays inside its SQL string literal; for example
		/// it's becomes it''s. A null value becomes an empty string.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return value==null?"":value.Replace("'","''");
		}

		/// <summary>
		/// Fills the page picker with "1" to PageCount; PageCount 3 gives "1","2","3". It is only
		/// called on first load, so the list keeps the page count from that first bind.
		/// </summary>
		private void Tbpagelist()
		{
			//放置 取得数据表的属性
			this.tpage.Items.Clear();
			for (int i=1;i<this.DataGrid1.PageCount+1;i++)
			{
					this.tpage.Items.Add(i.ToString());
			}
				
		}
		#endregion

		#region 根据表格关键字段显示表格标头
		//根据表格关键字段显示表格标头
		private void showlabel(string tabname)
		{
			//放置 根据表格关键字段显示表格标头
			string tem="select * from TalbeTra_Tabname where tname='"+SqlEscape(tabname)+"'";
			
		// Reads the TalbeTra_Tabname row for this table. The row's c* columns hold display labels,
		// i* columns hold visibility flags and w* columns hold widths. The current selections of
		// both dropdowns are saved before the lists are cleared, so they can be restored after the
		// rebuild.
		try
		{
			OleDbDataReader dr=OleDbHelper.ExecuteReader(Db.Conn,tem);
			string selDLS1=DLS1.SelectedValue;
			string selDDL3=DropDownList3.SelectedValue;
			DLS1.Items.Clear();
			DropDownList3.Items.Clear();
			// Each row read appends a full set of items again; a second matching row would
			// duplicate the placeholder and every label.
			while(dr.Read())
			{
				//根据客户关系填充名称：
				DLS1.Items.Add(new ListItem("-----", ""));
				// The date dropdown lists Lastdate first, then c22 to c25, then c1 to c20; a
				// column appears only when its label is non-empty.
				DLS1.Items.Add(new ListItem("填写时间", "Lastdate"));
				if(dr["c22"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c22"].ToString(),"c22"));
				}
				if(dr["c23"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c23"].ToString(),"c23"));
				}
				if(dr["c24"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c24"].ToString(),"c24"));
				}
				if(dr["c25"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c25"].ToString(),"c25"));
				}
				if(dr["c1"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c1"].ToString(),"c1"));
				}
				if(dr["c2"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c2"].ToString(),"c2"));
				}
				if(dr["c3"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c3"].ToString(),"c3"));
				}
				if(dr["c4"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c4"].ToString(),"c4"));
				}
				if(dr["c5"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c5"].ToString(),"c5"));
				}
				if(dr["c6"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c6"].ToString(),"c6"));
				}
				if(dr["c7"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c7"].ToString(),"c7"));
				}
				if(dr["c8"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c8"].ToString(),"c8"));
				}
				if(dr["c9"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c9"].ToString(),"c9"));
				}
				if(dr["c10"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c10"].ToString(),"c10"));
				}
				if(dr["c11"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c11"].ToString(),"c11"));
				}
				if(dr["c12"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c12"].ToString(),"c12"));
				}
				if(dr["c13"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c13"].ToString(),"c13"));
				}
				
				if(dr["c14"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c14"].ToString(),"c14"));
				}
				if(dr["c15"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c15"].ToString(),"c15"));
				}
				if(dr["c16"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c16"].ToString(),"c16"));
				}
				if(dr["c17"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c17"].ToString(),"c17"));
				}
				if(dr["c18"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c18"].ToString(),"c18"));
				}
				if(dr["c19"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c19"].ToString(),"c19"));
				}
				if(dr["c20"].ToString()!="")
				{
					DLS1.Items.Add(new ListItem(dr["c20"].ToString(),"c20"));
				}
				
				// The single-field dropdown offers c1 to c34 and clu1 to clu4, again only where a
				// label is set. The values are column names that the bind methods splice into the
				// WHERE clause.
				DropDownList3.Items.Add(new ListItem("-----", ""));
				if(dr["c1"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c1"].ToString(),"c1"));
				}
				if(dr["c2"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c2"].ToString(),"c2"));
				}
				if(dr["c3"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c3"].ToString(),"c3"));
				}
				if(dr["c4"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c4"].ToString(),"c4"));
				}
				if(dr["c5"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c5"].ToString(),"c5"));
				}
				if(dr["c6"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c6"].ToString(),"c6"));
				}
				if(dr["c7"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c7"].ToString(),"c7"));
				}
				if(dr["c8"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c8"].ToString(),"c8"));
				}
				if(dr["c9"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c9"].ToString(),"c9"));
				}
				if(dr["c10"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c10"].ToString(),"c10"));
				}
				if(dr["c11"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c11"].ToString(),"c11"));
				}
				if(dr["c12"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c12"].ToString(),"c12"));
				}
				if(dr["c13"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c13"].ToString(),"c13"));
				}
				if(dr["c14"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c14"].ToString(),"c14"));
				}
				if(dr["c15"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c15"].ToString(),"c15"));
				}
				if(dr["c16"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c16"].ToString(),"c16"));
				}
				if(dr["c17"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c17"].ToString(),"c17"));
				}
				if(dr["c18"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c18"].ToString(),"c18"));
				}
				if(dr["c19"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c19"].ToString(),"c19"));
				}
				if(dr["c20"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c20"].ToString(),"c20"));
				}
				if(dr["c21"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c21"].ToString(),"c21"));
				}

				if(dr["c22"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c22"].ToString(),"c22"));
				}
				if(dr["c23"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c23"].ToString(),"c23"));
				}
				if(dr["c24"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c24"].ToString(),"c24"));
				}
				if(dr["c25"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c25"].ToString(),"c25"));
				}
				if(dr["c26"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c26"].ToString(),"c26"));
				}
				if(dr["c27"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c27"].ToString(),"c27"));
				}
				if(dr["c28"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c28"].ToString(),"c28"));
				}
				if(dr["c29"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c29"].ToString(),"c29"));
				}
				if(dr["c30"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c30"].ToString(),"c30"));
				}
				if(dr["c31"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c31"].ToString(),"c31"));
				}
				if(dr["c32"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c32"].ToString(),"c32"));
				}
				if(dr["c33"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c33"].ToString(),"c33"));
				}
				if(dr["c34"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["c34"].ToString(),"c34"));
				}
				if(dr["clu1"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["clu1"].ToString(),"clu1"));
				}
				if(dr["clu2"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["clu2"].ToString(),"clu2"));
				}
				if(dr["clu3"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["clu3"].ToString(),"clu3"));
				}
				if(dr["clu4"].ToString()!="")
				{
					DropDownList3.Items.Add(new ListItem(dr["clu4"].ToString(),"clu4"));
				}
				
				
				// Grid column layout: 3–6 map to c1–c4, 7–11 to c26–c30, 12–15 to clu1–clu4, 16–36
				// to c5–c25 and 37–40 to c31–c34. voidLimit uses the same layout.
				this.DataGrid1.Columns[3].HeaderText=dr["c1"].ToString();
				this.DataGrid1.Columns[4].HeaderText=dr["c2"].ToString();
				this.DataGrid1.Columns[5].HeaderText=dr["c3"].ToString();
				this.DataGrid1.Columns[6].HeaderText=dr["c4"].ToString();
				this.DataGrid1.Columns[7].HeaderText=dr["c26"].ToString();
				this.DataGrid1.Columns[8].HeaderText=dr["c27"].ToString();
				this.DataGrid1.Columns[9].HeaderText=dr["c28"].ToString();
				this.DataGrid1.Columns[10].HeaderText=dr["c29"].ToString();
				this.DataGrid1.Columns[11].HeaderText=dr["c30"].ToString();
				this.DataGrid1.Columns[12].HeaderText=dr["clu1"].ToString();
				this.DataGrid1.Columns[13].HeaderText=dr["clu2"].ToString();
				this.DataGrid1.Columns[14].HeaderText=dr["clu3"].ToString();
				this.DataGrid1.Columns[15].HeaderText=dr["clu4"].ToString();
				this.DataGrid1.Columns[16].HeaderText=dr["c5"].ToString();
				this.DataGrid1.Columns[17].HeaderText=dr["c6"].ToString();
				this.DataGrid1.Columns[18].HeaderText=dr["c7"].ToString();
				this.DataGrid1.Columns[19].HeaderText=dr["c8"].ToString();
				this.DataGrid1.Columns[20].HeaderText=dr["c9"].ToString();
				this.DataGrid1.Columns[21].HeaderText=dr["c10"].ToString();
				this.DataGrid1.Columns[22].HeaderText=dr["c11"].ToString();
				this.DataGrid1.Columns[23].HeaderText=dr["c12"].ToString();
				this.DataGrid1.Columns[24].HeaderText=dr["c13"].ToString();
				this.DataGrid1.Columns[25].HeaderText=dr["c14"].ToString();
				this.DataGrid1.Columns[26].HeaderText=dr["c15"].ToString();
				this.DataGrid1.Columns[27].HeaderText=dr["c16"].ToString();
				this.DataGrid1.Columns[28].HeaderText=dr["c17"].ToString();
				this.DataGrid1.Columns[29].HeaderText=dr["c18"].ToString();
				this.DataGrid1.Columns[30].HeaderText=dr["c19"].ToString();
				this.DataGrid1.Columns[31].HeaderText=dr["c20"].ToString();
				this.DataGrid1.Columns[32].HeaderText=dr["c21"].ToString();
				this.DataGrid1.Columns[33].HeaderText=dr["c22"].ToString();
				this.DataGrid1.Columns[34].HeaderText=dr["c23"].ToString();
				this.DataGrid1.Columns[35].HeaderText=dr["c24"].ToString();
				this.DataGrid1.Columns[36].HeaderText=dr["c25"].ToString();
				this.DataGrid1.Columns[37].HeaderText=dr["c31"].ToString();
				this.DataGrid1.Columns[38].HeaderText=dr["c32"].ToString();
				this.DataGrid1.Columns[39].HeaderText=dr["c33"].ToString();
				this.DataGrid1.Columns[40].HeaderText=dr["c34"].ToString();

				//根据客户关系决定哪些列显示：
				this.DataGrid1.Columns[3].Visible =dr["i1"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[4].Visible =dr["i2"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[5].Visible =dr["i3"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[6].Visible =dr["i4"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[7].Visible =Convert.ToInt32(dr["i26"].ToString())>0?true:false;
				this.DataGrid1.Columns[8].Visible =Convert.ToInt32(dr["i27"].ToString())>0?true:false;
				this.DataGrid1.Columns[9].Visible =Convert.ToInt32(dr["i28"].ToString())>0?true:false;
				this.DataGrid1.Columns[10].Visible =Convert.ToInt32(dr["i29"].ToString())>0?true:false;
				this.DataGrid1.Columns[11].Visible =Convert.ToInt32(dr["i30"].ToString())>0?true:false;
				this.DataGrid1.Columns[12].Visible =dr["ilu1"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[13].Visible =dr["ilu2"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[14].Visible =dr["ilu3"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[15].Visible =dr["ilu4"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[16].Visible =dr["i5"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[17].Visible =dr["i6"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[18].Visible =dr["i7"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[19].Visible =dr["i8"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[20].Visible =dr["i9"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[21].Visible =dr["i10"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[22].Visible =dr["i11"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[23].Visible =dr["i12"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[24].Visible =dr["i13"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[25].Visible =dr["i14"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[26].Visible =dr["i15"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[27].Visible =dr["i16"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[28].Visible =dr["i17"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[29].Visible =dr["i18"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[30].Visible =dr["i19"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[31].Visible =dr["i20"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[32].Visible =dr["i21"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[33].Visible =dr["i22"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[34].Visible =dr["i23"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[35].Visible =dr["i24"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[36].Visible =dr["i25"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[37].Visible =dr["i31"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[38].Visible =dr["i32"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[39].Visible =dr["i33"].ToString()=="0"?true:false;
				this.DataGrid1.Columns[40].Visible =dr["i34"].ToString()=="0"?true:false;

				//根据客户关系字段设定其宽度
				this.DataGrid1.Columns[3].HeaderStyle.Width	=	Convert.ToInt32(dr["w1"].ToString());
				this.DataGrid1.Columns[4].HeaderStyle.Width	=	Convert.ToInt32(dr["w2"].ToString());
				this.DataGrid1.Columns[5].HeaderStyle.Width	=	Convert.ToInt32(dr["w3"].ToString());
				this.DataGrid1.Columns[6].HeaderStyle.Width	=	Convert.ToInt32(dr["w4"].ToString());
				this.DataGrid1.Columns[7].HeaderStyle.Width	=	Convert.ToInt32(dr["w26"].ToString());
				this.DataGrid1.Columns[8].HeaderStyle.Width	=	Convert.ToInt32(dr["w27"].ToString());
				this.DataGrid1.Columns[9].HeaderStyle.Width	=	Convert.ToInt32(dr["w28"].ToString());
				this.DataGrid1.Columns[10].HeaderStyle.Width =	Convert.ToInt32(dr["w29"].ToString());
				this.DataGrid1.Columns[11].HeaderStyle.Width =	Convert.ToInt32(dr["w30"].ToString());
				this.DataGrid1.Columns[12].HeaderStyle.Width =	Convert.ToInt32(dr["wlu1"].ToString());
				this.DataGrid1.Columns[13].HeaderStyle.Width =	Convert.ToInt32(dr["wlu1"].ToString());
				this.DataGrid1.Columns[14].HeaderStyle.Width =	Convert.ToInt32(dr["wlu1"].ToString());
				this.DataGrid1.Columns[15].HeaderStyle.Width =	Convert.ToInt32(dr["wlu1"].ToString());
				this.DataGrid1.Columns[16].HeaderStyle.Width	=	Convert.ToInt32(dr["w5"].ToString());
				this.DataGrid1.Columns[17].HeaderStyle.Width	=	Convert.ToInt32(dr["w6"].ToString());
				this.DataGrid1.Columns[18].HeaderStyle.Width	=	Convert.ToInt32(dr["w7"].ToString());
				this.DataGrid1.Columns[19].HeaderStyle.Width	=	Convert.ToInt32(dr["w8"].ToString());
				this.DataGrid1.Columns[20].HeaderStyle.Width	=	Convert.ToInt32(dr["w9"].ToString());
				this.DataGrid1.Columns[21].HeaderStyle.Width =	Convert.ToInt32(dr["w10"].ToString());
				this.DataGrid1.Columns[22].HeaderStyle.Width =	Convert.ToInt32(dr["w11"].ToString());
				this.DataGrid1.Columns[23].HeaderStyle.Width =	Convert.ToInt32(dr["w12"].ToString());
				this.DataGrid1.Columns[24].HeaderStyle.Width =	Convert.ToInt32(dr["w13"].ToString());
				this.DataGrid1.Columns[25].HeaderStyle.Width =	Convert.ToInt32(dr["w14"].ToString());
				this.DataGrid1.Columns[26].HeaderStyle.Width =	Convert.ToInt32(dr["w15"].ToString());
				this.DataGrid1.Columns[27].HeaderStyle.Width =	Convert.ToInt32(dr["w16"].ToString());
				this.DataGrid1.Columns[28].HeaderStyle.Width =	Convert.ToInt32(dr["w17"].ToString());
				this.DataGrid1.Columns[29].HeaderStyle.Width =	Convert.ToInt32(dr["w18"].ToString());
				this.DataGrid1.Columns[30].HeaderStyle.Width =	Convert.ToInt32(dr["w19"].ToString());
				this.DataGrid1.Columns[31].HeaderStyle.Width =	Convert.ToInt32(dr["w20"].ToString());
				this.DataGrid1.Columns[32].HeaderStyle.Width =	Convert.ToInt32(dr["w21"].ToString());
				this.DataGrid1.Columns[33].HeaderStyle.Width =	Convert.ToInt32(dr["w22"].ToString());
				this.DataGrid1.Columns[34].HeaderStyle.Width =	Convert.ToInt32(dr["w23"].ToString());
				this.DataGrid1.Columns[35].HeaderStyle.Width =	Convert.ToInt32(dr["w24"].ToString());
				this.DataGrid1.Columns[36].HeaderStyle.Width =	Convert.ToInt32(dr["w25"].ToString());
				this.DataGrid1.Columns[37].HeaderStyle.Width =	Convert.ToInt32(dr["w31"].ToString());
				this.DataGrid1.Columns[38].HeaderStyle.Width =	Convert.ToInt32(dr["w32"].ToString());
				this.DataGrid1.Columns[39].HeaderStyle.Width =	Convert.ToInt32(dr["w33"].ToString());
				this.DataGrid1.Columns[40].HeaderStyle.Width =	Convert.ToInt32(dr["w34"].ToString());

			}
			dr.Close(); 
			// FindByValue returns null when the old value is no longer offered. IndexOf(null) is
			// then -1, which clears the selection, so that filter switches off on the next bind.
			DLS1.SelectedIndex=DLS1.Items.IndexOf(DLS1.Items.FindByValue(selDLS1));
			DropDownList3.SelectedIndex=DropDownList3.Items.IndexOf(DropDownList3.Items.FindByValue(selDDL3));
			}
		catch(Exception ex)
			{
				// Any error while reading or applying the layout is shown in Label11 instead of
				// propagating. The settings from the failing statement onward stay as they were,
				// and DataBind still runs.
				Label11.Text=ex.Message.ToString();
			}   
		}
		#endregion

		#region 删除操作
		/// <summary>
		/// Deletes one row by its 自动编号 from the table named in lbltabID. The id is an int, so the
		/// concatenated condition is always a bare number.
		/// </summary>
		private void DoDelete(int id,string YorN)       //删除
		{
			string sqlStr;
			sqlStr="delete from ["+this.lbltabID.Text+"] where 自动编号="+id+"";
			
			OleDbHelper.ExecuteNonQuery(Db.Conn,sqlStr);
			
		}
		#endregion

		#region 帮助
		private void Imagebutton3_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string path;
			path="<Script language=javascript>";
			// Writes a script block straight into the response that opens the help page for this
			// table in a new window.
			path=path+" window.open('../help/help.aspx?id="+lbltabID.Text+"','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			path=path+"</script>";
			Response.Write(path);
		}
		#endregion

		#region 刷新本表内容
		private void Imagebutton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// Rebinds with the current filters and page index.
			this.BindDbGrid("自动编号",lbltabID.Text); //绑定显示所有记录
		}
		#endregion

		
		private void Btpage_Click(object sender, System.EventArgs e)
		{
			// The picker shows 1-based numbers while the grid index is 0-based; choosing "3"
			// selects index 2.
			this.DataGrid1.CurrentPageIndex = Convert.ToInt32(tpage.SelectedItem.Text)-1;
			this.BindDbGrid("自动编号",lbltabID.Text); //绑定显示所有记录
		}

		#region 编辑表格数据
		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) 
		{
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Opens the edit page in edit mode, passing the table name and the record number taken
			// from column 2 of the selected row.
			Response.Redirect("pathEdit.aspx?mode=edit&pid="+lbltabID.Text+"&id="+DataGrid1.SelectedItem.Cells[2].Text);
		}

		private void DataGrid1_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			// The direction flag lives in the session, so it is shared by all columns and all
			// grids of the session. A missing flag counts as "1".
			if(Session["iDesc"]==null)
				Session["iDesc"] = "1";

			// Alternates on every click: "1" binds descending and stores "0", then the next click
			// binds ascending and stores "1". Clicking a different column therefore continues the
			// alternation instead of starting again from descending.
			if(Session["iDesc"].ToString()=="1")
			{
				BindDbGrid(e.SortExpression,lbltabID.Text);
				Session["iDesc"]="0";
			}
			else
			{
				BindDbGridDESC(e.SortExpression,lbltabID.Text);
				Session["iDesc"]="1";
			}
		}
		#endregion
		#region  Excel
		private void Btoutput_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			//放置 Excel 查询数据信息
			this.BindDbGridnoPage("自动编号",Session["id"].ToString()); //绑定显示所有记录
			System.Data.DataTable dt=new DataTable();
			System.Data.DataRow dr;
			// One string column is created per visible grid column from 2 to 42, named by its
			// header text; two visible columns with the same header text would make Columns.Add
			// throw.
			for(int i=2;i<43;i++)  //设置表头列
			{
				if(DataGrid1.Columns[i].Visible)
				{
					dt.Columns.Add(new DataColumn(this.DataGrid1.Columns[i].HeaderText,typeof(String)));
				}
			}
			int j;
			for(int i=0;i<DataGrid1.Items.Count;i++) //逐行循环记录
			{
				j=0;
				dr=dt.NewRow();
				// k from 0 to 40 covers grid columns 2 to 42 in the same order as the header loop,
				// so j advances in step with the DataTable columns created above.
				for(int k=0;k<41;k++)
				{
					if(DataGrid1.Columns[k+2].Visible)
					{
						dr[j]=this.DataGrid1.Items[i].Cells[k+2].Text;
						j++;
					}
				}
				dt.Rows.Add(dr);
			}

			// Hands the table to the next page through the session, then redirects there.
			Session["PrintInfo"]=dt;
			Response.Redirect("../include/PrintInfoWord.aspx");
		}
		#endregion
				
		private void RadioButtonList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing the second option opens the saved-search page for this table in a pop-up by
			// writing a script into the response. The search itself only runs when Btsearch is
			// clicked.
			if(RadioButtonList1.SelectedIndex==1)
			{
				string path;
				path="<Script language=javascript>";
				path=path+" window.open('pathSearch.aspx?pid="+lbltabID.Text+"','_blank','left=150,top=20,width=810,height=670,scrollbars=1,toolbar=1,resizable=1');";
				path=path+"</script>";
				Response.Write(path);
			}
			else
			{

			}
		}

		private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header rows are skipped. Each other row gets its inline background colour saved into
			// onmouseout, so moving the mouse off restores that colour after the hover colour.
			if(e.Item.ItemType !=ListItemType.Header)
			{
				e.Item.Attributes.Add("onmouseout","this.style.backgroundColor=\""+e.Item.Style["BACKGROUND-COLOR"]+"\"");
				e.Item.Attributes.Add("onmouseover","this.style.backgroundColor=\"#EFF3F7\"");
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
		}
		#region  导出CVS文件到文件存放目录
		/// <summary>
		/// 导出CVS文件到文件存放目录
		/// </summary>
		/// <param name="tmpdb">数据库对象</param>
		/// <param name="path">存放的目录（示范：C://）</param>
		/// <param name="filename">文件名</param>
		private void exportdbgrid_cvs(System.Web.UI.WebControls.DataGrid tmpdb,string path,string filename,int startindex,int endindex)
		{
			//放置 导出CVS文件到文件存放目录
			System.IO.StreamWriter csv = new System.IO.StreamWriter(System.IO.Path.Combine(ConfigurationManager.AppSettings["CsvFolder"],"css"),false,System.Text.Encoding.GetEncoding("gb2312"));  
			// Row count comes from the bound grid, so it covers only the rows currently in
			// DataGrid1.Items. If the target file cannot be created, the method returns without
			// writing anything.
			int rows=tmpdb.Items.Count;
			try
			{
				csv = System.IO.File.CreateText(System.IO.Path.Combine(path,filename+".csv"));
			}
			catch
			{
				return;
			}
			//输出数据列的头标题
			string tmpstr="";
			// Writes the header texts of columns startindex up to endindex minus one, each
			// followed by a comma. For example 3 and 5 give "h3,h4,", so every line ends with a
			// trailing comma.
			for(int i=startindex;i<endindex;i++)
			{
				tmpstr=tmpstr+tmpdb.Columns[i].HeaderText+",";
			}
			csv.WriteLine(tmpstr);
			tmpstr = "";
			for(int i=0;i<rows;i++)
			{
				for(int j=startindex;j<endindex;j++)
				{
					// Empty cells and filled cells both end with a comma, which keeps every row
					// with the same number of fields as the header.
					if(tmpdb.Items[i].Cells[j].Text.ToString()=="")
					{
						tmpstr = tmpstr + ",";
					}
					else
					{
						tmpstr=tmpstr+tmpdb.Items[i].Cells[j].Text+",";
					}
				}
				csv.WriteLine(tmpstr);
				tmpstr = "";
			}
			// Sets the response up as a GB2312-encoded attachment so the browser offers a
			// download.
			Response.AddHeader("Content-Disposition","attachment; filename=test.csv");
			Response.ContentType = "application/ms-excel"; 
			Response.ContentEncoding=System.Text.Encoding.GetEncoding("GB2312");
			//输出csv流
			Response.Write(csv); 
			//关闭
			csv.Close();
		}
		#endregion
        #region 高级时间查询等方法
		/// <summary>
		/// Toggles the date range controls together, using TextBox2's visibility as the current
		/// state.
		/// </summary>
		private void Bttime_Click(object sender, System.EventArgs e)
		{
			if(TextBox2.Visible)
			{
				TextBox2.Visible=false;
				Label2.Visible=false;
				Label3.Visible=false;
				TextBox1.Visible=false;
				DLS1.Visible=false;
			}
			else
			{
				TextBox2.Visible=true;
				Label2.Visible=true;
				Label3.Visible=true;
				TextBox1.Visible=true;
				DLS1.Visible=true;
			}
		}

		#region  重载绑定数据
		/// <summary>
		/// Unpaged bind used before Btoutput_Click copies the rows. Its base filter is 自动编号&gt;0
		/// instead of the branch, and it has no single-field or role filter. Instead the user sees
		/// only their own rows unless their Wsdn_TalbeTra_IsPublic setting is "N".
		/// </summary>
		public void BindDbGridnoPage(string sort,string typename)    // 绑定
		{
			//放置 绑定数据
			string sqlStr="select * from ["+typename+"] where 自动编号>0   ";
			if(TbxS1.Text!="")
			{
				if(RadioButtonList1.SelectedIndex==1)
				{
					sqlStr+=" and  "+getsql()+"  ";
				}
				else
				{
					string key=SqlEscape(TbxS1.Text);
					sqlStr=sqlStr+" and (  c1 like '%"+key+"%' or c2 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c3 like '%"+key+"%' or c4 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c5 like '%"+key+"%' or c6 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c7 like '%"+key+"%' or c8 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c9 like '%"+key+"%' or c10 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c11 like '%"+key+"%' or c12 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c26 like '%"+key+"%' or c27 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c28 like '%"+key+"%' or c29 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c30 like '%"+key+"%' or lu1 like '%"+key+"%' ";
					sqlStr=sqlStr+" or lu2 like '%"+key+"%' or lu3 like '%"+key+"%' ";
					sqlStr=sqlStr+" or UserName like '%"+key+"%' or Lastdate like '%"+key+"%' ";
					sqlStr=sqlStr+" or lu4 like '%"+key+"%' or 备注 like '%"+key+"%' ";
					sqlStr=sqlStr+" or c13 like '%"+key+"%')";
				}
			}

			if(DLS1.SelectedIndex>0)	//日期模糊查询
			{
				sqlStr=sqlStr+" AND DATEDIFF(day,[" +DLS1.SelectedValue+ "],'" +SqlEscape(TextBox2.Text)+ "') <=0";
				sqlStr=sqlStr+" AND DATEDIFF(day,[" +DLS1.SelectedValue+ "],'" +SqlEscape(TextBox1.Text)+ "') >=0";
			}

			if(Employee.getstring("Wsdn_TalbeTra_IsPublic",Convert.ToInt32(Session["EmployeeCode"]))!="N")
			{
				sqlStr=sqlStr+" and Username = '"+SqlEscape(Session["Name"].ToString())+"'";
			}
			sqlStr+=" order by "+sort+" desc ";
			ld3=OleDbHelper.ExecuteDataset(Db.Conn,sqlStr);

			// Paging is turned off so every matching row becomes a grid item. Nothing here turns
			// paging back on.
			this.DataGrid1.AllowPaging=false;
			this.DataGrid1.DataSource  =ld3.Tables[0].DefaultView;    
		
			showlabel(lbltabID.Text);
			this.DataGrid1.DataBind(); 
			lblTotalPages.Text="总共有"+ld3.Tables[0].Rows.Count.ToString()+"条记录; 当前页有"+DataGrid1.Items.Count.ToString() +"条记录; 当前<A HREF=../include/EmployeConfig.aspx>设置</A>"+DataGrid1.PageSize.ToString()+"条记录/每页";
		}
		#endregion
		#endregion

		/// <summary>
		/// Toggles the single-field search controls together, using DropDownList3's visibility as
		/// the current state.
		/// </summary>
		private void BtSrh_Click(object sender, System.EventArgs e)
		{
			if(DropDownList3.Visible)
			{
				Label6.Visible=false;
				TbxName1.Visible=false;
				DropDownList3.Visible=false;
			}
			else
			{
				Label6.Visible=true;
				TbxName1.Visible=true;
				DropDownList3.Visible=true;
			}
		}


		/// <summary>
		/// Hides the columns the current user may not see. Each TalbeTra_limit row for this table
		/// and user names one field code in Tc, and the matching grid column is switched off. It
		/// only ever hides, so it must run after showlabel; codes that match none of the tests are
		/// ignored.
		/// </summary>
		private void voidLimit()
		{
			//放置 根据权限将DataGrid中内容隐藏或显示
			if(System.Configuration.ConfigurationManager.AppSettings.Get("SoftName")!="晨曦.万象InfoPath智能平台软件"||
				System.Configuration.ConfigurationManager.AppSettings.Get("Copyright")!="晨曦软件")
			{
				Response.End();
			}

			OleDbDataReader drt = null;

			try
			{
				// Rows are matched on the table name and the user name, both taken from the
				// session with quotes doubled.
				String tem="select * from TalbeTra_limit where Tname='"+SqlEscape(Session["id"].ToString())+"' and employee='"+SqlEscape(Session["Name"].ToString())+"'";
				drt = OleDbHelper.ExecuteReader(Db.Conn,tem);
				
				while(drt.Read())
				{
					if(drt["Tc"].ToString()=="c1")
					{
						DataGrid1.Columns[3].Visible=false;
					}
					if(drt["Tc"].ToString()=="c2")
					{
						DataGrid1.Columns[4].Visible=false;
					}
					if(drt["Tc"].ToString()=="c3")
					{
						DataGrid1.Columns[5].Visible=false;
					}
					if(drt["Tc"].ToString()=="c4")
					{
						DataGrid1.Columns[6].Visible=false;
					}
					if(drt["Tc"].ToString()=="c26")
					{
						DataGrid1.Columns[7].Visible=false;
					}
					if(drt["Tc"].ToString()=="c27")
					{
						DataGrid1.Columns[8].Visible=false;
					}
					if(drt["Tc"].ToString()=="c28")
					{
						DataGrid1.Columns[9].Visible=false;
					}
					if(drt["Tc"].ToString()=="c29")
					{
						DataGrid1.Columns[10].Visible=false;
					}
					if(drt["Tc"].ToString()=="c30")
					{
						DataGrid1.Columns[11].Visible=false;
					}
					// Restriction codes for columns 12 to 15 are lu1 to lu4, while their header
					// labels come from clu1 to clu4 in showlabel.
					if(drt["Tc"].ToString()=="lu1")
					{
						DataGrid1.Columns[12].Visible=false;
					}
					if(drt["Tc"].ToString()=="lu2")
					{
						DataGrid1.Columns[13].Visible=false;
					}
					if(drt["Tc"].ToString()=="lu3")
					{
						DataGrid1.Columns[14].Visible=false;
					}
					if(drt["Tc"].ToString()=="lu4")
					{
						DataGrid1.Columns[15].Visible=false;
					}
					if(drt["Tc"].ToString()=="c5")
					{
						DataGrid1.Columns[16].Visible=false;
					}
					if(drt["Tc"].ToString()=="c6")
					{
						DataGrid1.Columns[17].Visible=false;
					}
					if(drt["Tc"].ToString()=="c7")
					{
						DataGrid1.Columns[18].Visible=false;
					}
					if(drt["Tc"].ToString()=="c8")
					{
						DataGrid1.Columns[19].Visible=false;
					}
					if(drt["Tc"].ToString()=="c9")
					{
						DataGrid1.Columns[20].Visible=false;
					}
					if(drt["Tc"].ToString()=="c10")
					{
						DataGrid1.Columns[21].Visible=false;
					}
					if(drt["Tc"].ToString()=="c11")
					{
						DataGrid1.Columns[22].Visible=false;
					}
					if(drt["Tc"].ToString()=="c12")
					{
						DataGrid1.Columns[23].Visible=false;
					}
					if(drt["Tc"].ToString()=="c13")
					{
						DataGrid1.Columns[24].Visible=false;
					}
					if(drt["Tc"].ToString()=="c14")
					{
						DataGrid1.Columns[25].Visible=false;
					}
					if(drt["Tc"].ToString()=="c15")
					{
						DataGrid1.Columns[26].Visible=false;
					}
					if(drt["Tc"].ToString()=="c16")
					{
						DataGrid1.Columns[27].Visible=false;
					}
					if(drt["Tc"].ToString()=="c17")
					{
						DataGrid1.Columns[28].Visible=false;
					}
					if(drt["Tc"].ToString()=="c18")
					{
						DataGrid1.Columns[29].Visible=false;
					}
					if(drt["Tc"].ToString()=="c19")
					{
						DataGrid1.Columns[30].Visible=false;
					}
					if(drt["Tc"].ToString()=="c20")
					{
						DataGrid1.Columns[31].Visible=false;
					}
					if(drt["Tc"].ToString()=="c21")
					{
						DataGrid1.Columns[32].Visible=false;
					}
					if(drt["Tc"].ToString()=="c22")
					{
						DataGrid1.Columns[33].Visible=false;
					}
					if(drt["Tc"].ToString()=="c23")
					{
						DataGrid1.Columns[34].Visible=false;
					}
					if(drt["Tc"].ToString()=="c24")
					{
						DataGrid1.Columns[35].Visible=false;
					}
					if(drt["Tc"].ToString()=="c25")
					{
						DataGrid1.Columns[36].Visible=false;
					}
					if(drt["Tc"].ToString()=="c31")
					{
						DataGrid1.Columns[37].Visible=false;
					}
					if(drt["Tc"].ToString()=="c32")
					{
						DataGrid1.Columns[38].Visible=false;
					}
					if(drt["Tc"].ToString()=="c33")
					{
						DataGrid1.Columns[39].Visible=false;
					}
					if(drt["Tc"].ToString()=="c34")
					{
						DataGrid1.Columns[40].Visible=false;
					}
				}

				
			}
			finally
			{
                  // Closes the reader whether or not the loop threw.
                  drt.Close();
			}
		}

		#region  重载edit方法
		protected void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Opens the edit page in add mode for this table; no record id is passed.
			Response.Redirect("pathEdit.aspx?mode=add&pid="+lbltabID.Text);
		}

		protected void btnDel_Click(object sender, System.EventArgs e)
		{
			CheckBox ChkDelete;
			TextBox TBdelete;
			// Only items of the current page exist in the grid, so only checked rows on that page
			// are deleted.
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				ChkDelete=(CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
				TBdelete=(TextBox)DataGrid1.Items[i].FindControl("TBdelete");
				if(ChkDelete.Checked)	//判断该行是否被选中
				{
					// The record number travels in the CssClass of a hidden TextBox in each row; a
					// non-numeric value makes Convert.ToInt32 throw and stops the loop partway.
					DoDelete(Convert.ToInt32(TBdelete.CssClass.ToString()),"Y");
				}
			}

			// Rebinds once after all deletions, so the grid and totals reflect the removed rows.
			this.BindDbGrid("自动编号",lbltabID.Text); //绑定显示所有记录
		}

		protected void btnPrint_Click(object sender, System.EventArgs e)
		{
		}

		protected void btnExport_Click(object sender, System.EventArgs e)
		{
			// Only shows a message through Script.Show; nothing is exported.
			Script.Show("只有企业版才有此功能。");
		}

		protected void btnImport_Click(object sender, System.EventArgs e)
		{
			// Only shows a message through Script.Show; nothing is imported.
			Script.Show("只有企业版才有此功能。");
		}

		protected void btnRefresh_Click(object sender, System.EventArgs e)
		{
			this.BindDbGrid("自动编号",lbltabID.Text); //绑定显示所有记录
		}
		//excel导入事件
		protected void FinishImport_Click(object sender, System.EventArgs e)
		{
			// Takes the uploaded spreadsheet stream from the import control. With no upload the
			// import is skipped, but the grid is still rebound.
			Stream stream = ExcelImport1.ExcleUploadInputStream;
   
			if (stream != null)
			{
				Spreadsheet spreadsheet = new Spreadsheet(stream);
     
				List<FormTable> list = new List<FormTable>();
				IImportDestination destination = new ImportableCollection<FormTable>(list);
     
				// The importer maps spreadsheet rows into FormTable objects collected in list;
				// each row is then saved through AddData with the table name and the user's
				// session details.
				Importer importer = new Importer();
				importer.Import(spreadsheet, destination);
     
				for (int i = 0; i < list.Count; i++)
				{
					// The App value is cut at its first '$'; for example "abc$xyz" passes "abc". A
					// value with no '$' makes IndexOf return -1, and Substring then throws.
					list[i].AddData(Session["id"].ToString(), Session["Name"].ToString(), Session["DeptID"].ToString(), Session["App"].ToString().Substring(0, Session["App"].ToString().IndexOf('$')), Session["CorpID"].ToString(), Session["BranchID"].ToString());
				}
			
     
			}

			this.BindDbGrid("自动编号", lbltabID.Text); //绑定显示所有记录
		}
		#endregion

		protected void Bttime_Click1(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// An empty override turns off the base check that throws when a server control is rendered
		/// outside a server-side form.
		/// </summary>
		public override void VerifyRenderingInServerForm(Control control)
		{
			/* Verifies that the control is rendered */
		}

		protected void ddlReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only shows a message through Script.Show when the report selection changes.
			Script.Show("只有智表工作流版本才有此功能。");
		}
	}
}
