/*
 * Lists the records of the data table named by the FormName query string in GridView1, with
 * search, date-range filtering, deletion and export. On first load, Page_Load checks two app
 * settings and looks up the form title and the user's role. ShowGrid then adds an edit link column
 * plus one bound column per visible control, and ShowSearchList fills the date and text search
 * lists. Each later search, refresh, page change or delete calls ShowGrid again, which rebuilds
 * the SQL from the current filter controls. The role number decides which buttons are enabled and
 * whether the first grid column shows.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Collections.Generic;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using System.Data.OleDb;
using InfoPath.Reports;

using InfoPath.DAO;

namespace InfoPath.FormTemplete
{
	/// <summary>
	/// ContentList 的摘要说明。
	/// </summary>
	public class ContentList : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected InfoPath.Include.Css Css1;
		protected System.Web.UI.WebControls.Label lbSearch;
		protected System.Web.UI.WebControls.TextBox tbxSearch;
		protected System.Web.UI.WebControls.DropDownList Dsrh;
		protected System.Web.UI.WebControls.Button btnSearch;

		protected System.Web.UI.WebControls.Button Bttime;

		protected System.Web.UI.WebControls.Button btnaddContent;
		protected System.Web.UI.WebControls.Button btnAll;
		protected System.Web.UI.WebControls.Button btnDelAll;
		protected System.Web.UI.WebControls.Button btPrint;
		protected System.Web.UI.WebControls.Button btnExport;
		protected System.Web.UI.WebControls.Button btnImport;
		protected System.Web.UI.WebControls.Button btnRefresh;
		protected System.Web.UI.WebControls.DropDownList ddlReport;
		protected System.Web.UI.WebControls.Label Lfrom;
		protected System.Web.UI.WebControls.TextBox Tfrom;
		protected System.Web.UI.WebControls.Label Lto;
		protected System.Web.UI.WebControls.TextBox Tto;
		protected System.Web.UI.WebControls.DropDownList Ddtime;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected InfoPath.Include.ExcelImport ExcelImport1;
		protected System.Web.UI.WebControls.Button FinishImport;
		protected System.Web.UI.WebControls.Label titContent;
		protected System.Web.UI.WebControls.Label dscContent;
		protected System.Web.UI.WebControls.GridView GridView1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//附加删除提示
			CrmWinWebLib.JS.Script.ShowConfirm(this.btnDelAll, "确认删除？");

			// The confirm prompt and the print click script are attached on every request, before
			// the setting checks.
			btPrint.Attributes["OnClick"] = "{return print();}";


			if( System.Configuration.ConfigurationManager.AppSettings.Get("SoftName") != "示例.样本InfoPath智能平台软件" )
			{
				Response.End();
			}
			if( System.Configuration.ConfigurationManager.AppSettings.Get("Copyright") != "示例软件" )
			{
				Response.End();
			}


			if(!IsPostBack)
			{
				// The title is the AD_TreeItem name whose ename matches FormName. The id of the
				// same row, fName, is used with the session user name to get the role.
				titContent.Text = CrmWinWebLib.DAO.PageDBUtil.GetNameByID(Request.QueryString["FormName"] , "ename" , "name" , "AD_TreeItem").ToString();
				InitLang();

				string fName = CrmWinWebLib.DAO.PageDBUtil.GetNameByID(Request.QueryString["FormName"] , "ename" , "id" , "AD_TreeItem").ToString();
				// Session["Name"] must be set; a null value throws on ToString.
				int Role = InfoPath.Entity.Role.GetRole(Session["Name"].ToString() , fName);

				// Role 0 shows a message and emits a script call toward Home.aspx, then returns
				// before the grid or search lists are built.
				if( Role == 0 )
				{
					CrmWinWebLib.JS.Script.Show("您在添加项目后，必须配置应用程序权限、用户的角色权限、数据权限，方能使用项目！");
					CrmWinWebLib.JS.Script.JavaScriptLocationHref("../Inside/Home.aspx");
					return;
				}

				ShowGrid();
				ShowSearchList();

				// Across the role blocks, only roles 6 and above enable delete. Roles 4 and above
				// enable export and import, roles 1 and 2 hide the first grid column, and only
				// role 1 disables add.
				if( Role == 1 )//只读
				{
					btnaddContent.Enabled = false;
					btnDelAll.Enabled = false;
					btnExport.Enabled = false;
					btnImport.Enabled = false;
					GridView1.Columns[0].Visible = false;
				}
				if( Role == 2 )//新增内容
				{
					btnaddContent.Enabled = true;
					btnDelAll.Enabled = false;
					btnExport.Enabled = false;
					btnImport.Enabled = false;
					GridView1.Columns[0].Visible = false;
				}
				if( Role == 3 )//修改内容
				{
					btnaddContent.Enabled = true;
					btnDelAll.Enabled = false;
					btnExport.Enabled = false;
					btnImport.Enabled = false;
					GridView1.Columns[0].Visible = true;
				}
				if( Role == 4 )//删除内容
				{
					btnaddContent.Enabled = true;
					btnDelAll.Enabled = false;
					btnExport.Enabled = true;
					btnImport.Enabled = true;
					GridView1.Columns[0].Visible = true;
				}
				if( Role == 5 )//权限管理
				{
					btnaddContent.Enabled = true;
					btnDelAll.Enabled = false;
					btnExport.Enabled = true;
					btnImport.Enabled = true;
					GridView1.Columns[0].Visible = true;
				}
				if( Role >= 6 )//导入
				{
					btnaddContent.Enabled = true;
					btnDelAll.Enabled = true;
					btnExport.Enabled = true;
					btnImport.Enabled = true;
					GridView1.Columns[0].Visible = true;
				}
			}
				// These lines run on every request after the role blocks, so the export and import
				// buttons are hidden whatever the role enabled.
				btnImport.Visible = false;
				btnExport.Visible = false;
		}

		private static string SqlText(string value)
		{
			// Doubles single quotes for use inside a quoted literal; null becomes empty. Example:
			// it's becomes it''s.
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Doubles each closing bracket so the value can sit inside [ ] as an identifier; null
		/// becomes empty. Example: a]b becomes [a]]b].
		/// </summary>
		private static string SqlName(string value)
		{
			return value == null ? "" : value.Replace("]", "]]");
		}

		private void ShowGrid()
		{
			if( !IsPostBack )
			{
				HyperLinkField temp = new HyperLinkField();
				temp.DataNavigateUrlFields = new string[] { "ID" };
				// The {0} placeholder is filled with each row's ID. FormName and FormID are copied
				// from the query string so the edit page receives the same form.
				temp.DataNavigateUrlFormatString="CrmWinSLLib.aspx?Type=edit&FormName=" + Request.QueryString["FormName"] + "&id={0}&FormID=" + Request.QueryString["FormID"];
				temp.Text= CrmWinWebLib.Constants.Langs.GetLang("Edit",(Dictionary<string,string>)Session["Langs"]);
				GridView1.Columns.Add(temp);

				GetControlLabel();
			}

			// Filters are appended to a base query that matches every row with an ID. Example:
			// Dsrh value Title and search text ab give "... AND [Title] like '%ab%' order by id
			// desc".
			string sql="select * from [" + SqlName(Request.QueryString["FormName"]) + "] where ID is not null ";

			//创建时间
			if( Ddtime.SelectedIndex > 0 )
			{
				// Applies only when a date field other than the "-----" entry at index 0 is
				// chosen. A DATEDIFF result of 0 or less keeps dates on or after Tfrom, and 0 or
				// more keeps dates on or before Tto.
				sql += " AND DATEDIFF(day,[" + SqlName(Ddtime.SelectedValue) + "],'" + SqlText(Tfrom.Text) + "') <=0";
				sql += " AND DATEDIFF(day,[" + SqlName(Ddtime.SelectedValue) + "],'" + SqlText(Tto.Text) + "') >=0";

			}
				//模糊搜索
			if( Dsrh.SelectedIndex > 0 )
			{
				// Applies only when a field is picked. An empty search text gives '%%', which
				// matches every non-null value of that field.
				sql += " AND [" + SqlName(Dsrh.SelectedValue) + "] like '%" + SqlText(tbxSearch.Text) + "%'";
			}

			sql += " order by id desc";
			// Page size and pager style come from the session: Session["PageSize"] must hold an
			// integer string and Session["PagerButtons"] a PagerButtons value.
			PageDBUtil.ShowGridSQL(GridView1 , sql , "" , Convert.ToInt32(Session["PageSize"].ToString()) , (PagerButtons)Session["PagerButtons"]);
			

		}

		protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
		{
			// The new page index is set before ShowGrid, so the query reruns with the current
			// filters for the chosen page.
			GridView1.PageIndex = e.NewPageIndex;
			ShowGrid();
		}

		/// <summary>
		/// 获取表单中所有控件的标志。名称。来为Gridview控制加列。
		/// </summary>
		private void GetControlLabel()
		{
			// Label controls and controls with IsHide = 'Y' get no column. All others become bound
			// columns in the order the query returns them.
			string sql = "select LableMessage,ControlName from FormTemplete_Controls where FormID='" + SqlText(Request.QueryString["FormID"]) + "' and ControlType!='Label' and (IsHide is null OR IsHide!='Y')";
			OleDbDataReader sdr = OleDbHelper.ExecuteReader(Db.Conn , sql);
			while( sdr.Read() )
			{
				BoundField cb = new BoundField();
				cb.DataField = sdr["ControlName"].ToString();
				cb.HeaderText = sdr["LableMessage"].ToString();
				GridView1.Columns.Add(cb);
			}
			sdr.Close();

		}

		/// <summary>
		/// 初始化中英文对照
		/// </summary>
		private void InitLang()
		{
			System.Collections.Generic.Dictionary<string,string> L = (System.Collections.Generic.Dictionary<string,string>)Session["Langs"];
			lbSearch.Text=CrmWinWebLib.Constants.Langs.GetLang("lbSearch",L);//搜索
			btnSearch.Text=CrmWinWebLib.Constants.Langs.GetLang("btnSearch",L);//搜索
			btnaddContent.Text=CrmWinWebLib.Constants.Langs.GetLang("Add",L);//添加
			btnDelAll.Text=CrmWinWebLib.Constants.Langs.GetLang("Delete",L);//删 除
			btPrint.Text=CrmWinWebLib.Constants.Langs.GetLang("Print",L);//打印
			btnExport.Text=CrmWinWebLib.Constants.Langs.GetLang("export",L);//导出
			btnImport.Text=CrmWinWebLib.Constants.Langs.GetLang("import",L);//导入
			btnRefresh.Text=CrmWinWebLib.Constants.Langs.GetLang("Refresh",L);//刷新
			Bttime.Text=CrmWinWebLib.Constants.Langs.GetLang("S2",L);//按收藏时间查询
			Lfrom.Text=CrmWinWebLib.Constants.Langs.GetLang("From",L);//从
			Lto.Text=CrmWinWebLib.Constants.Langs.GetLang("To",L);//到
		}


		protected void btnaddFormTemplete_Click(object sender, System.EventArgs e)
		{

		}

		protected void btnaddContent_Click(object sender, System.EventArgs e)
		{
			// Session["App"] must contain '$', and the text before the first one is passed as App.
			// Example: "crm$1" gives "crm". Without '$', IndexOf returns -1 and Substring throws.
			string App=this.Session["App"].ToString().Substring(0,this.Session["App"].ToString().IndexOf('$'));
			string CorpID = Session["CorpID"].ToString();
			string BranchID = Session["BranchID"].ToString();
			string DeptID=Session["DeptID"].ToString();
			string UserID=Session["Name"].ToString();
			Response.Redirect("../FormTemplete/CrmWinSLLib.aspx?App="+App+"&CorpID="+CorpID+"&BranchID="+BranchID+"&DeptID="+DeptID+"&UserID="+UserID+"&Type=edit&FormID="+Request.QueryString["FormID"]+"&id=");		
		}




		protected void GridView1_DataBound(object sender, EventArgs e)
		{

		}



		protected void GridView1_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
		{
			
		}

		protected void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Each row must contain an HtmlInputCheckBox named "check". Its Value is taken as the
			// record id to delete, and the grid is requeried afterwards.
			for( int i=0 ; i < GridView1.Rows.Count ; i++ )
			{
				GridViewRow gvr = GridView1.Rows[i];

				HtmlInputCheckBox checkBox = (HtmlInputCheckBox)gvr.FindControl("check");
				if( checkBox.Checked )
				{
					Del(Request.QueryString["FormName"] , checkBox.Value);
				}
			}
			ShowGrid();
		}

		private void Del(string formname , string id)
		{
			// Matches id as a quoted string, with the table name bracket-escaped by SqlName.
			string sql = "delete from [" + SqlName(formname) + "] where id='" + SqlText(id) + "'";
			OleDbHelper.ExecuteNonQuery(Db.Conn , sql);
		}


		protected void btnPrint_Click(object sender, System.EventArgs e)
		{
		}

		protected void btnExport_Click(object sender, System.EventArgs e)
		{
			//搜集打印时需要排除的字段。
			List<string> deleteColumns = new List<string>();
			// Starts at column index 2 and skips columns with empty header text, such as the added
			// edit link column. Each remaining column must be a BoundField, or the null from the
			// "as" cast throws on DataField.
			for( int i =2 ; i < GridView1.Columns.Count ; i++ )
			{
				if( GridView1.Columns[i].Visible == true && GridView1.Columns[i].HeaderText != "" )
				{
					deleteColumns.Add((GridView1.Columns[i] as BoundField).DataField);
				}
			}

			string filename = Request.QueryString["FormName"]+".xls";

			// Exports the grid with the collected field list and the value 2, then redirects to
			// the export page with the current raw URL and the file name.
			InfoPath.Reports.ExcelExp.Export(GridView1 , deleteColumns , filename , this.Page , 2);
			Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=File");

		}

		protected void btnImport_Click(object sender, System.EventArgs e)
		{
			CrmWinWebLib.JS.Script.Show("只有企业版才有此功能。");
		}

		/// <summary>
		/// 刷新搜索结果
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnRefresh_Click(object sender, System.EventArgs e)
		{
			ShowGrid();
		}

		protected void FinishImport_Click(object sender, System.EventArgs e)
		{
		}

		protected void Bttime_Click(object sender, System.EventArgs e)
		{
			// Shows or hides the five date-range controls together, based on whether Tfrom is
			// currently visible.
			if( Tfrom.Visible==true )
				{
				Tfrom.Visible=false;
				Lfrom.Visible=false;
				Lto.Visible=false;
				Tto.Visible=false;
				Ddtime.Visible=false;
			}
			else
				{
				Tfrom.Visible=true;
				Lfrom.Visible=true;
				Lto.Visible=true;
				Tto.Visible=true;
				Ddtime.Visible=true;
			}
		}


		/// <summary>
		/// On first load this runs after ShowGrid, when both lists are still empty with
		/// SelectedIndex -1, so the first query has no filters.
		/// </summary>
		private void ShowSearchList()
		{	
			string SqlStr="select * from FormTemplete_Controls where FormID='"+SqlText(Request.QueryString["FormID"])+"'";
			try
			{	
				OleDbDataReader Reader=OleDbHelper.ExecuteReader(Db.Conn,SqlStr);
				// Both lists start with a "-----" entry that has an empty value at index 0, which
				// ShowGrid treats as no filter. CreateDate is added to Ddtime first.
				Ddtime.Items.Clear();
				Dsrh.Items.Clear();
				Ddtime.Items.Add(new ListItem("-----",""));
				Dsrh.Items.Add(new ListItem("-----",""));
				Ddtime.Items.Add(new ListItem("填写时间","CreateDate"));//创建时间不附加到FormTemplete_Controls表中所以要添加一次。
				while (Reader.Read())
				{ 
					// DateText controls go to the date list, and every other control type, labels
					// included, goes to the text search list.
					if(Reader["ControlType"].ToString()=="DateText")
					{
						Ddtime.Items.Add(new ListItem(Reader["LableMessage"].ToString() ,Reader["ControlName"].ToString()));
					}
					else
					{
						Dsrh.Items.Add(new ListItem(Reader["LableMessage"].ToString() ,Reader["ControlName"].ToString()));
					}
				}
				Reader.Close();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			
		}
		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
				ShowGrid();
		}

		protected void btnAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0 ; i < GridView1.Rows.Count ; i++ )
			{
				CheckBox ckb=(CheckBox)GridView1.Rows[i].FindControl("CKB");
				if(ckb != null)
				{
					// Flips each row's CKB checkbox rather than checking them all; rows without
					// CKB are skipped.
					if(ckb.Checked==false)
					{ckb.Checked=true;}
					else
					{ckb.Checked=false;}
				}
			}

		}

		protected void btnDelAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0 ; i < GridView1.Rows.Count ; i++ )
			{
				CheckBox ckb=(CheckBox)GridView1.Rows[i].FindControl("CKB");
				if(ckb != null)
				{
					if(ckb.Checked==true)
					{
						// DataKeys[i][0] supplies the record id, so GridView1 must have
						// DataKeyNames set. Checked rows are deleted one at a time, and the grid
						// is then requeried.
						Delete(Request.QueryString["FormName"], GridView1.DataKeys[i][0].ToString());
					}
				}
			}
			ShowGrid();
		}
		protected void Delete(string formname,string id)
		{
			string SqlStr="delete from ["+SqlName(formname)+"] where id='"+SqlText(id)+"'";
			OleDbHelper.ExecuteNonQuery(Db.Conn,SqlStr);
		}


		/// <summary>
		/// Left empty so that rendering the grid outside the page's server form during export does
		/// not throw, as the base check would.
		/// </summary>
		public override void VerifyRenderingInServerForm(Control control)
		{
		}

		protected void ddlReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 does nothing. Indexes 1, 2 and 3 write the grid through HtmlDataToDoc as
			// Excel, Word and HTML under the name tempFile.
			if(ddlReport.SelectedIndex==1)//导出Excel
			{
				string filepath = "tempFile";
				HtmlDataToDoc aaa = new HtmlDataToDoc(this.Page);
				aaa.GridViewDataToExcel(GridView1, filepath);
			}
			else if(ddlReport.SelectedIndex==2)//导出word
			{
				string filepath = "tempFile";
				HtmlDataToDoc aaa = new HtmlDataToDoc(this.Page);
				aaa.GridViewDataToWord(GridView1, filepath);
			
			}
			else if(ddlReport.SelectedIndex==3)//导出网页
			{
				string filepath = "tempFile";
				HtmlDataToDoc aaa = new HtmlDataToDoc(this.Page);
				aaa.GridViewDataToHTML(GridView1, filepath);				
			}
			else if(ddlReport.SelectedIndex==4)//导出PDF
			{
				try
				{
					// For PDF, the grid is rebound if it has no data source, and paging and
					// sorting are turned off. The PdfFont setting and size 9 are used, and any
					// error text is written into the response.
					if( this.GridView1.DataSource == null )
						ShowGrid();
					this.GridView1.AllowPaging = false;
					this.GridView1.AllowSorting = false;
					GridViewToPdf.ConvertGrdiViewToPdf(this.GridView1, "tempFile", System.Configuration.ConfigurationManager.AppSettings["PdfFont"], 9);
				}
				catch( Exception ex )
				{
					Response.Write(ex.ToString());
				}
			}
		}
	}
}
