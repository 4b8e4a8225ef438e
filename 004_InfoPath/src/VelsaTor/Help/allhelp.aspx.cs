/*
 * Lists the help entries not marked deleted, optionally filtered by a search text, in a paged grid
 * with a page-jump dropdown. BindDbGrid is the one place that queries and binds, and each handler
 * changes the page index or data and then calls it. Deleting only sets DeleteFlag to 'Y', which
 * drops the entry from the list. Export copies the visible page into Session["PrintInfo"] for
 * PrintInfoWord.aspx. On every request Page_Load hides the delete, print, help, export and refresh
 * buttons and disables search.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;



namespace VelsaTor.Help
{
	/// <summary>
	/// Allhelp 的摘要说明。
	/// </summary>
	public class Allhelp : System.Web.UI.Page
	{
		#region 页面控件
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button Btsearch;
		protected System.Web.UI.WebControls.ImageButton ImBtAdd;
		protected System.Web.UI.WebControls.ImageButton BtnDelete;
		protected System.Web.UI.WebControls.ImageButton btPrint;
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.ImageButton btHelp;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.ImageButton Btoutput;
		protected System.Web.UI.WebControls.Button Btpage;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.ImageButton Btfresh;
		protected System.Web.UI.WebControls.Label Label4;
		#endregion
		#region 加载及绑定
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			BtnDelete.Attributes["OnClick"]="{return confirm('确定要将选择项放进回收站？我们非常不推荐您删除或修改帮助信息，帮助信息的删改可能会对您日后查找帮助造成困扰。');}";
			btPrint.Attributes["OnClick"]="{return print();}";
			if(!IsPostBack)
			{

				// The grid is bound before the dropdown is filled, because Tbpagelist reads the
				// PageCount that the bind sets.
				BindDbGrid();
				Tbpagelist();
			}
			#region 权限
			// This block runs on postbacks too, so these buttons stay hidden and search stays
			// disabled on every response.
			BtnDelete.Visible=false;
			btPrint.Visible=false;
			btHelp.Visible=false;
			Btoutput.Visible=false;
			Btfresh.Visible=false;
			Btsearch.Enabled=false;
			#endregion
		}

		private void BindDbGrid()
		{
			String mySql;
			// info is the first 50 characters plus "...", and the dots are added even when the
			// text is shorter.
			mySql="select  *,SUBSTRING(Melvovex_TalbeTra_info, 1,50)+'...' as info from Melvovex_TalbeTra_help where DeleteFlag='N' ";
			// An empty search box adds no filter; otherwise the text is matched anywhere in the
			// title, sname or info.
			if(Txtsearch.Text != "")
			{
				string search=Txtsearch.Text.Replace("'","''");
				mySql+=" and (  Melvovex_TalbeTra_Title like '%"+search+"%' "
					+" or Melvovex_TalbeTra_sname like '%"+search+"%' " 
					+" or Melvovex_TalbeTra_info like '%"+search+"%'  ) ";
			}
			mySql+=" order by Melvovex_TalbeTra_Id ";
			DataSet ds=new DataSet();
			ds = OleDbHelper.ExecuteDataset(Db.Conn,mySql);
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"].ToString());
			DataGrid1.DataSource =ds.Tables[0].DefaultView;
			DataGrid1.DataBind();	
			// The count is only the rows on the current page, not the total of matches.
			Lgrid.Text="当前页有"+DataGrid1.Items.Count.ToString()+"条记录; 当前设置"+DataGrid1.PageSize.ToString()+"条记录/每页";

		}
		#endregion

		#region 事件
		protected override void OnInit(EventArgs e)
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
			this.BtnDelete.Click += new System.Web.UI.ImageClickEventHandler(this.BtnDelete_Click);
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelpo_Click);
			this.Btoutput.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton1_Click);
			this.Btfresh.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton2_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		#region 搜索栏搜索按钮
		private void Btsearch_Click(object sender, System.EventArgs e)
		{
			// A new search starts at page 0, because the old index may be past the end of the
			// filtered result.
			DataGrid1.CurrentPageIndex=0;
			BindDbGrid();
		}
		#endregion

		#region 导出
		private void Imagebutton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataTable dt=new DataTable();
			// Columns 1 to 4 of the grid give the four headers, and row cells 1 to 4 fill them, so
			// the export has the same columns shown. Only the rows on the current page are
			// exported.
			for(int i=1;i<5;i++)
				dt.Columns.Add(new DataColumn(DataGrid1.Columns[i].HeaderText.ToString(), typeof(string))); 
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				DataRow dr=dt.NewRow(); 
				for(int j=0;j<4;j++)
					dr[j]= DataGrid1.Items[i].Cells[j+1].Text; 
				dt.Rows.Add(dr); 
			}
			Session["PrintInfo"]=dt;
			Response.Redirect("../include/PrintInfoWord.aspx");
		}
		#endregion

		#region 删除
		private void BtnDelete_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		
			CheckBox ck1;
			TextBox id;
			for( int i=0;i<DataGrid1.Items.Count;i++)
			{
				ck1=((CheckBox)this.DataGrid1.Items[i].FindControl("ChkDelete"));
				// The entry id is stored in the TextBox's CssClass, and Convert.ToInt32 reads it
				// back from there.
				id=(TextBox)this.DataGrid1.Items[i].FindControl("TextBox1");
				if(ck1.Checked)
				{
					DoDelete(Convert.ToInt32(id.CssClass.ToString()),"Y");
				}
				else
				{
				}
			}		
			BindDbGrid();
		}
		private void DoDelete(int id,string YorN)
		{
			string sqlstr;
			// The row is kept; BindDbGrid filters on DeleteFlag 'N', so a 'Y' entry drops out of
			// the list.
			sqlstr="update Melvovex_TalbeTra_help set DeleteFlag='"+YorN+"' where Melvovex_TalbeTra_Id="+id+"";
			OleDbHelper.ExecuteNonQuery(Db.Conn,sqlstr);
		}
		#endregion

		#region 翻页程序
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid();
		}
		#endregion 翻页程序

		#region 帮助
		private void btHelpo_Click(object sender,ImageClickEventArgs e)
		{
			//点击出现帮助窗口
			string msg="<Script language=javascript>";
			msg+=" window.open('../help/help.aspx?id=动态帮助','_blank','left=200,top=100,width=700,height=550,toolbar=1,resizable=1');";
			msg+="</script>";
			Response.Write(msg);
		}
		#endregion

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cell 1 holds the entry id that the edit page receives.
			Response.Redirect("helpedit.aspx?mode=edit&id="+DataGrid1.SelectedItem.Cells[1].Text);
		}


		#region 刷新
		private void Imagebutton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			BindDbGrid();
		}
		#endregion
		#region 下拉列表
		private void Tbpagelist()
		{
			Tbpage.Items.Clear();
			// One item per page, numbered from 1; for example, a PageCount of 3 gives 1, 2 and 3.
			for(int i=1;i<DataGrid1.PageCount+1;i++)
			{
				Tbpage.Items.Add(i.ToString());
			}
		}
		protected void Btpage_Click1(object sender, System.EventArgs e)
		{
			// The dropdown numbers start at 1 and page indexes at 0, so "2" selects index 1.
			DataGrid1.CurrentPageIndex=Convert.ToInt32(Tbpage.SelectedItem.Text)-1;
			BindDbGrid();
		}

		#endregion

		protected void btnAdd_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("helpedit.aspx?mode=add");
		}
	}
}
