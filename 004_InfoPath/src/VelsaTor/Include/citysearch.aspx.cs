/*
 * Lists cities in a paged grid, either for the province picked in a list box or by text filters on
 * area code, ZIP and city. The list box selection doubles as a mode flag: a search clears it, so
 * paging rebinds the search when nothing is selected and the province view otherwise. Both binding
 * methods take the page size from Session["PageSize"] on each bind.
 */
namespace VelsaTor.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	using CrmWinLib.DataBases;

	public class citysearch : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox AreaCoding;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox ZIP;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox City;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.ListBox Lprovince;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Msg;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"]);
				BindList();
				// At least one province is required. BindList swallows load errors, and an empty
				// list makes Items[0] throw.
				this.Lprovince.Items[0].Selected = true;
				BindDbGrid(Convert.ToInt32(this.Lprovince.SelectedValue));
			}
		}

		#region Web 窗体设计器生成的代码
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Lprovince.SelectedIndexChanged += new System.EventHandler(this.Lprovince_SelectedIndexChanged);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The grid returns to page 0 because the new result may have fewer pages than the
			// current index. Clearing the selection switches paging into search mode.
			this.DataGrid1.CurrentPageIndex =0;
			this.Lprovince.ClearSelection();
			BindGrid(this.AreaCoding.Text ,this.ZIP.Text,this.City.Text);
		}
		private void BindGrid(string AreaCoding,string ZIP,string City)
		{
			// ProvinceID>0 is the base condition, and each non-empty filter is appended with AND.
			// For example, City "an" alone gives "where ProvinceID>0 AND City like '%an%' order by
			// City desc", with quotes doubled inside each literal.
			string strSql ="select * from Melvovex_TalbeTra_City where ProvinceID>0";
			if(AreaCoding !=string.Empty && AreaCoding !=null)
				strSql+=" AND AreaCoding like '%"+AreaCoding.Replace("'","''")+"%'";
			if(ZIP !=string.Empty && ZIP !=null)
				strSql+=" AND ZIP like '%"+ZIP.Replace("'","''")+"%'";
			if(City !=string.Empty && City !=null)
				strSql+=" AND City like '%"+City.Replace("'","''")+"%'";
			strSql+=" order by City desc";
			DataSet ds =new DataSet();
			ds = OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn,strSql);
			DataGrid1.PageSize = System.Convert.ToInt32(Session["PageSize"].ToString()) ;
			DataGrid1.DataSource = ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
			this.Msg.Text = "当前有"+ds.Tables[0].Rows.Count+"条记录; 当前设置"+DataGrid1.PageSize+"条记录/每页" ;
		}

		private void Lprovince_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.DataGrid1.CurrentPageIndex =0;
			BindDbGrid(Convert.ToInt32(this.Lprovince.SelectedValue));
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.DataGrid1.CurrentPageIndex =e.NewPageIndex;
			// A SelectedIndex below 0 means the last listing came from the search button, so the
			// same filters are rebound for the new page.
			if(this.Lprovince.SelectedIndex <0)
			{
				BindGrid(this.AreaCoding.Text ,this.ZIP.Text,this.City.Text);
				return;
			}
			BindDbGrid(Convert.ToInt32(this.Lprovince.SelectedValue));
		}
		private void BindDbGrid(int Melvovex_TalbeTra_Ctype)
		{
			string strSql;
			// An ID of 0 lists every city; any other value filters on ProvinceID.
			if(Melvovex_TalbeTra_Ctype ==0)
			{
				strSql = "select * from Melvovex_TalbeTra_City order by City";
			}
			else
			{
				strSql= "select * from Melvovex_TalbeTra_City where ProvinceID="+Melvovex_TalbeTra_Ctype+" order by City";
			}
			DataSet ds =new DataSet();
			ds = OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn,strSql);
			DataGrid1.PageSize = System.Convert.ToInt32(Session["PageSize"].ToString()) ;
			DataGrid1.DataSource = ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
			Msg.Text = "共有"+ds.Tables[0].Rows.Count+"条记录; 当前设置"+DataGrid1.PageSize+"条记录/每页";
		}
		private void BindList()
		{
			string SQL="Select * from Melvovex_TalbeTra_Province order by Province";
			try
			{
				DataSet ds =new DataSet();
				ds = OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn,SQL);
				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					// Each item shows the Province text and carries the row's ID as its value,
					// which Page_Load and the selection handler pass to BindDbGrid.
					Lprovince.Items.Add(new ListItem(ds.Tables[0].Rows[i]["Province"].ToString(),ds.Tables[0].Rows[i]["ID"].ToString()));
				}
			}
			catch(Exception e)
			{
				Msg.Text=e.Message.ToString();
			}
		}
	
	}
}
