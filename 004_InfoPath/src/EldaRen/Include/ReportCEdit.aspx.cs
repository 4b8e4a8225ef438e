/*
 * Edits one AD_TreeItem row, chosen by the id query string, through a set of text boxes. On the
 * first load ReadData fills the boxes from that row. Button1 writes the values back to the same id
 * with an UPDATE, and Button2 returns to ReportC.aspx. Both paths parse the id with
 * Convert.ToInt32; ReadData catches a failure and shows it in Msg, while saving lets it propagate.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;



namespace EldaRen.Include
{
	public class ReportCEdit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox fid;
		protected System.Web.UI.WebControls.TextBox odr;
		protected System.Web.UI.WebControls.TextBox name;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
    protected System.Web.UI.WebControls.TextBox serachLabel;
    protected System.Web.UI.WebControls.TextBox serachCol;
    protected System.Web.UI.WebControls.TextBox havingCol;
    protected System.Web.UI.WebControls.TextBox orderCol;
    protected System.Web.UI.WebControls.TextBox info;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				if(Request.QueryString["id"]!="")
				{
					ReadData(Request.QueryString["id"]);
				}
			}	
		}
		private void ReadData(string ename)
		{
			string sql="";
			try
			{
				sql="select * from  [AD_TreeItem] where  id="+Convert.ToInt32(ename);
				OleDbDataReader dr=OleDbHelper.ExecuteReader(Db.Conn,sql);
				// The loop copies each column of the matched row into its box. fid is shown here
				// but the save never writes it.
				while(dr.Read())
				{
					name.Text=dr["name"].ToString();
					fid.Text=dr["fid"].ToString();
					odr.Text=dr["odr"].ToString();
          info.Text=dr["info"].ToString();
          serachLabel.Text = dr["serachLabel"].ToString();
          serachCol.Text = dr["serachCol"].ToString();
          havingCol.Text = dr["havingCol"].ToString();
          orderCol.Text = dr["orderCol"].ToString();
				}
				dr.Close();
			}
			catch(Exception er2)
			{
				// Any failure, such as a non-numeric id or a missing column, shows the exception
				// message in place of the data.
				Msg.Text=er2.Message.ToString();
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ReportC.aspx");
		}
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Quotes are doubled in each text literal. A non-numeric order or id throws while the
			// statement is being built, so nothing is sent.
			string sql="UPDATE AD_TreeItem SET name = '"+name.Text.Replace("'","''")+"', ";
			sql=sql+"odr ="+Convert.ToInt32(odr.Text)+",";
      sql=sql+"serachLabel ='"+serachLabel.Text.Replace("'","''")+"',";
      sql=sql+"serachCol ='"+serachCol.Text.Replace("'","''")+"',";
      sql=sql+"havingCol ='"+havingCol.Text.Replace("'","''")+"',";
      sql=sql+"orderCol ='"+orderCol.Text.Replace("'","''")+"',";
      sql=sql+"info ='"+info.Text.Replace("'","''")+"'";
			sql=sql+"where id = "+Convert.ToInt32(Request.QueryString["id"]);
			OleDbHelper.ExecuteNonQuery(Db.Conn,sql);
			// The success message is shown whether or not the UPDATE changed any row.
			Msg.Text="已成功保存记录。";
		}
	}
}
