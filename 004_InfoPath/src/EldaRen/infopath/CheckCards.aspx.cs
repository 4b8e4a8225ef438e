/*
 * Shows one user's attendance check records for a chosen year and month in two grids: on-duty rows
 * in DataGrid1 and off-duty rows in DataGrid2. On the first load the year and month boxes are
 * prefilled with the current year and month. Clicking the button, once a user is picked in
 * UserSelect1, runs BindDbGrid1 and then BindDbGrid2. Each of these builds its own query text with
 * the user name, year and month escaped through SqlText, fills a DataSet, binds its grid and
 * writes the row count into its label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using System.Data.OleDb;
using System.Data.SqlClient;
using CrmWinLib.DataBases;

namespace EldaRen.infopath
{
	public class CheckCards : System.Web.UI.Page
	{
		
		protected System.Web.UI.WebControls.TextBox TextBox2;
	
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Lgrid1;
		protected System.Web.UI.WebControls.Label Lgrid2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected InfoPath.Include.UserSelect UserSelect1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Prefill only on the first request, so a year or month the user typed survives
			// postbacks.
			if(!IsPostBack)
			{
				this.TextBox2.Text= System.DateTime.Now.Year.ToString();
				this.TextBox3.Text= System.DateTime.Now.Month.ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			
			
			// With no user selected nothing is rebound, and both grids keep whatever they showed
			// before.
			if(UserSelect1.UserName !="")
			{

				this.BindDbGrid1();

				this.BindDbGrid2();

				

		
			}

		}
		void BindDbGrid1()
		{
			string S="select * from TalbeTra_Check where ctype='上班(on duty)'";
			// The name, year and month filters all depend on the year box alone. If it is empty,
			// the query returns every on-duty row for all users, ordered by Id.
			if (this.TextBox2.Text!="")
			{
				S+=" and  name = '" + SqlText(this.UserSelect1.UserName) + "' and  datepart(year,checktime)= '" + SqlText(this.TextBox2.Text) + "' and datepart(month,checktime)= '" + SqlText(this.TextBox3.Text) + "' ";


			}
			S+=" order by Id ";
		
			DataSet ds=new DataSet();
			ds=OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn,S);

			this.DataGrid1.DataSource=ds.Tables[0].DefaultView;
			this.DataGrid1.DataBind();

			// The label reads "total N records", where N is the number of rows in the first
			// returned table.
			this.Lgrid1.Text ="共有" + ds.Tables[0].Rows.Count.ToString() + "条记录";
			
		}
		void BindDbGrid2()
		{
			string S="select * from TalbeTra_Check where ctype='下班(off duty)'";
			// Same rule as the on-duty grid: an empty year box drops the name and month filters
			// too.
			if (this.TextBox2.Text!="")
			{
				S+=" and  name = '" + SqlText(this.UserSelect1.UserName) + "' and  datepart(year,checktime)= '" + SqlText(this.TextBox2.Text) + "' and datepart(month,checktime)= '" + SqlText(this.TextBox3.Text) + "' ";


			}
			S+=" order by Id ";
		
			DataSet ds=new DataSet();
			ds=OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn,S);

			this.DataGrid2.DataSource=ds.Tables[0].DefaultView;
			this.DataGrid2.DataBind();

			this.Lgrid2.Text ="共有" + ds.Tables[0].Rows.Count.ToString() + "条记录";
			
		}

		protected void Button1_Click1(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
		/// it's becomes it''s. Null stays null, and concatenation turns it into an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
