/*
 * Shows the current user's internal messages in a paged grid and keeps the chosen view in the
 * session: Status ("act" or "del") and direct ("to" or "from"). The three top buttons switch
 * between received, sent and trashed messages. Each switch resets the page to 0 and rebinds
 * through BindDbGrid with the session values. Checked received messages can be moved to the trash
 * by setting their status to del, and the trash can be emptied, which deletes its rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing.Imaging;

namespace InfoPath.Message
{
	/// <summary>
	/// 内部消息列表
	/// </summary>
	public class Inbox : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected InfoPath.Include.Css Css1;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.ImageButton Button1;
		protected System.Web.UI.WebControls.ImageButton Button2;
		protected System.Web.UI.WebControls.ImageButton Button3;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Button ButtonDelAll;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		#region 页面加载事件
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{

				// The non-short-circuit & tests both values, and the defaults (received, active)
				// are set only when both are null.
				if(Session["Status"]==null & Session["direct"]==null)
				{
					Session["Status"]="act";
					Session["direct"]="to";
				}
				// This grid shows half the configured page size, for example 10 rows when PageSize
				// is 20.
				DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"])/2;
				BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
				
			}
		
			
		}

		private void BindDbGrid(string to,string Status,string direct)
		{
			string mySql="";
			string safeTo=to.Replace("'","''");
			string safeStatus=Status.Replace("'","''");
			// Only "to" matches on the recipient; any other direct value matches on the sender.
			if(direct=="to")
			 mySql="select  * from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_To='"+safeTo+"'  and Melvovex_TalbeTra_Status='"+safeStatus+"' order by Melvovex_TalbeTra_Id desc";
			else
			 mySql="select  * from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_From='"+safeTo+"'  and Melvovex_TalbeTra_Status='"+safeStatus+"' order by Melvovex_TalbeTra_Id desc";

			DataSet ds=new DataSet();
			ds = OleDbHelper.ExecuteDataset(Db.Conn,mySql);
			
			DataGrid1.DataSource =ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
		}
		#endregion

		#region 删除事件
		/// <summary>
		/// Moves the ticked messages addressed to the current user to the trash (status del).
		/// </summary>
		protected void ButtonDelAll_Click(object sender, System.EventArgs e)
		{
			int moved=0;
			foreach(DataGridItem item in DataGrid1.Items)
			{
				// The ? placeholders are filled in order with the row's data key and the user
				// name. The recipient condition means a row changes only when it is addressed to
				// the current user.
				if(((CheckBox)item.FindControl("CKB")).Checked)
					moved+=InfoPath.Entity.ParamSql.Execute("update Melvovex_TalbeTra_Message set Melvovex_TalbeTra_Status='del' where Melvovex_TalbeTra_Id=? and Melvovex_TalbeTra_To=?",
						DataGrid1.DataKeys[item.ItemIndex],Session["Name"].ToString());
			}
			// The summed results of Execute are passed along with the grid, so the page position
			// can be adjusted before the rebind.
			PageDBUtil.PageBackIfLastRow(DataGrid1,moved);
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}

		protected void Button2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// Column 7 is shown only in the received view (Button1) and hidden in the sent and
			// trash views.
			DataGrid1.Columns[7].Visible  = false;
			// Every view switch returns to page 0, so a page index from the previous list can't
			// point past the end of the new one.
			DataGrid1.CurrentPageIndex=0;
			Session["Status"]="act";
			Session["direct"]="from";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
	
		}

		protected void Button3_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataGrid1.Columns[7].Visible  = false;
			DataGrid1.CurrentPageIndex=0;
			Session["Status"]="del";
			Session["direct"]="to";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
	
		}
		#endregion

		#region 分页事件
		protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}
		#endregion

		#region 顶部按扭事件
		protected void Button1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataGrid1.Columns[7].Visible  = true;
			DataGrid1.CurrentPageIndex=0;
			Session["Status"]="act";
			Session["direct"]="to";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}
		#endregion 

		protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string mySql;
			// Removes the rows for good, but only trashed rows addressed to the current user; the
			// grid then shows the trash view.
			mySql="delete from Melvovex_TalbeTra_Message where " +
				" Melvovex_TalbeTra_Status='del' and  Melvovex_TalbeTra_To= '"+Session["Name"].ToString().Replace("'","''")+"' ";
			OleDbHelper.ExecuteNonQuery(Db.Conn,mySql);
			DataGrid1.Columns[7].Visible = false;
			DataGrid1.CurrentPageIndex=0;
			Session["Status"]="del";
			Session["direct"]="to";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		
		}
	}
}
