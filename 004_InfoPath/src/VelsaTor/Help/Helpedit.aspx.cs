/*
 * Adds or edits one help entry in the Melvovex_TalbeTra_help table, with a rich-text editor for
 * its body. On the first request, mode=add clears the form, and any other mode loads the row whose
 * Id equals the id query value. BtNew inserts the form values as a new row, and BtEdit updates the
 * row identified by that same id query value; each reports success in msg.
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
using FredCK.FCKeditorV2;
 
namespace VelsaTor.Help
{
	/// <summary>
	/// Helpedit 的摘要说明。
	/// </summary>
	public class Helpedit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button BtNew;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox Melvovex_TalbeTra_title;
		protected System.Web.UI.WebControls.TextBox Melvovex_TalbeTra_sname;
		protected System.Web.UI.WebControls.Button BtEdit;
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Label4;
		protected FredCK.FCKeditorV2.FCKeditor Melvovex_TalbeTra_Info;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack) 
			{
				if (Request.QueryString["mode"] == "add") 
				{
					Insertstate();
				}
				else 
				{
					Editstate();
					ReadData(Request.QueryString["id"]);
				}
                // Whatever Insertstate or Editstate set, these lines and the one after the block
                // leave both buttons enabled after the first load, and BtEdit is enabled again on
                // every postback.
                BtNew.Enabled = false;
                BtEdit.Enabled = false;
				BtNew.Enabled = true;
				BtEdit.Enabled = true;
			}
			BtEdit.Enabled = true;
		}

		private void Insertstate()
		{
			BtNew.Enabled = true;
			BtEdit.Enabled = false;
			msg.Text="";
			Melvovex_TalbeTra_title.Text="";
			Melvovex_TalbeTra_sname.Text="";
			// The editor's content is read and written through Value, which the add, read and
			// update paths all use.
			Melvovex_TalbeTra_Info.Value="";
		}

		private void Editstate()
		{
			BtNew.Enabled = false;
			BtEdit.Enabled = true;
			msg.Text="";
		}

		private static string Quote(string value)
		{
			// Doubles single quotes so text can sit inside a quoted SQL literal; null stays null
			// and becomes an empty string when concatenated.
			return value == null ? null : value.Replace("'", "''");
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
			this.BtNew.Click += new System.EventHandler(this.BtNew_Click);
			this.BtEdit.Click += new System.EventHandler(this.BtEdit_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		private void BtNew_Click(object sender, System.EventArgs e)
			/// <summary>
			/// Insert record
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
		{
			AddData(Melvovex_TalbeTra_title.Text,Melvovex_TalbeTra_sname.Text,Melvovex_TalbeTra_Info.Value);		
		}

		private void BtEdit_Click(object sender, System.EventArgs e)
			/// <summary>
			/// Edit record
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
		{
			EditData(); 
		}

		private void ReadData(string id)
			/// <summary>
			/// Read record
			/// </summary>
			/// <param name="id">Id</param>
		{
			string mySqlString="";

			

			// Here the id query value is matched against the Id column; if several rows matched,
			// the loop below would leave the last one in the form.
			mySqlString="select * from  [Melvovex_TalbeTra_help] where  Melvovex_TalbeTra_Id='"+Quote(id)+"'";

			try
			{
				
				OleDbDataReader odrHelp=OleDbHelper.ExecuteReader (Db.Conn,mySqlString);
				while (odrHelp.Read()) 
				{
					Melvovex_TalbeTra_title.Text=odrHelp["Melvovex_TalbeTra_title"].ToString();
					Melvovex_TalbeTra_sname.Text=odrHelp["Melvovex_TalbeTra_sname"].ToString();

					Melvovex_TalbeTra_Info.Value=odrHelp["Melvovex_TalbeTra_Info"].ToString();
				}
				odrHelp.Close();
			}
			catch (Exception eOuter) 
			{
				// Only reading is wrapped this way; AddData and EditData let database errors
				// propagate out of the click handlers.
				msg.Text=eOuter.Message.ToString();
			}
		}

		private void AddData(string Melvovex_TalbeTra_title, string Melvovex_TalbeTra_sname, string Melvovex_TalbeTra_Info)
			/// <summary>
			/// Add new record
			/// </summary>
			/// <param name="Melvovex_TalbeTra_title">Melvovex_TalbeTra_Title</param>
			/// <param name="Melvovex_TalbeTra_sname">Melvovex_TalbeTra_Sname</param>
			/// <param name="Melvovex_TalbeTra_Info">Melvovex_TalbeTra_Info</param>
		{
			string mySqlString="";

			mySqlString="insert into Melvovex_TalbeTra_help ";
			mySqlString+="(Melvovex_TalbeTra_title,Melvovex_TalbeTra_sname,Melvovex_TalbeTra_Info) VALUES ";
			// Each value passes through Quote, and no Id value is supplied in the insert.
			mySqlString+="('"+Quote(Melvovex_TalbeTra_title)+"','"+
				Quote(Melvovex_TalbeTra_sname)+"','"+
				Quote(Melvovex_TalbeTra_Info)+"')";

			OleDbHelper.ExecuteNonQuery (Db.Conn,mySqlString);
			msg.Text="已成功添加记录";
		}

		private void EditData()
		{
			string mySqlString;

			mySqlString="update Melvovex_TalbeTra_help set Melvovex_TalbeTra_title='"+Quote(Melvovex_TalbeTra_title.Text)+"',Melvovex_TalbeTra_sname='"+Quote(Melvovex_TalbeTra_sname.Text)+"',"+
				"Melvovex_TalbeTra_Info='"+Quote(Melvovex_TalbeTra_Info.Value)+"'"+
				" where Melvovex_TalbeTra_Id='"+Quote(Request.QueryString["id"])+"'";

			OleDbHelper.ExecuteNonQuery (Db.Conn,mySqlString);
			msg.Text="已成功修改记录";
		}
		private void Button1_Click(object sender, System.EventArgs e)
		{
			EditData();	
			
		}

		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			// Redirects to Allhelp.aspx, resolved relative to the current page.
			Response.Redirect("Allhelp.aspx");
		}

	}
}
