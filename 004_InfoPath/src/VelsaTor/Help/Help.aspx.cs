/*
 * Shows one help entry read from the Melvovex_TalbeTra_help table and offers a print button. On
 * the first request, Page_Load passes the id query value to ReadData, which matches it against the
 * sname column and copies title, sname and info into labels. Database errors are shown in msg
 * instead of being thrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using System.Data.OleDb;

namespace VelsaTor.Help
{
	/// <summary>
	/// help 的摘要说明。
	/// </summary>
	public class help : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_title;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_sname;
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_Info;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button btPrint;
		protected System.Web.UI.WebControls.Label Label6;
	
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The click runs the browser's print() on the client and returns its result to the
			// browser's click handling.
			btPrint.Attributes ["OnClick"] = "{return print();}";
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				ReadData( Request.QueryString["id"] );
			}
		}

		/// <summary>
		/// Doubles single quotes for the SQL literal below; a null id stays null and becomes an
		/// empty string in the query.
		/// </summary>
		private static string Quote(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void ReadData(string id)
			/// <summary>
			/// Read record
			/// </summary>
			/// <param name="id">Id</param>
		{
			string mySqlString="";

			

			// The id is compared with the sname column, not an Id column, and top 1 limits the
			// read to a single row even if several share that name.
			mySqlString="select top 1 * from  [Melvovex_TalbeTra_help] where  Melvovex_TalbeTra_sname='"+Quote(id)+"'";

			try
			{
				
				OleDbDataReader odrHelp=OleDbHelper.ExecuteReader (Db.Conn,mySqlString);
				// With no matching row, the loop body never runs and the labels keep their markup
				// text.
				while (odrHelp.Read()) 
				{
					Melvovex_TalbeTra_title.Text=odrHelp["Melvovex_TalbeTra_title"].ToString();
					
					Melvovex_TalbeTra_sname.Text=odrHelp["Melvovex_TalbeTra_sname"].ToString();

					Melvovex_TalbeTra_Info.Text=odrHelp["Melvovex_TalbeTra_Info"].ToString();
				}
				odrHelp.Close();

				
			}
			catch (Exception eOuter) 
			{
				msg.Text=eOuter.Message.ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
