/*
 * Registers a new detail table under a master table and then creates it. The click handler takes
 * the master name from the Tname query value, falling back to Session["MasterTB"], and requires
 * both text boxes to be filled. AddSUB then inserts an AD_TreeItem row and, only if that insert
 * affects a row, runs CREATE TABLE with a fixed set of bookkeeping columns plus MasterID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;
using CrmWinWebLib.DAO;
using CrmWinWebLib.JS;
using CrmWinLib.DataBases;

namespace InfoPath.SubTable
{
    public class AdminSubAdd : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox tbxSubDetail;
        protected System.Web.UI.WebControls.Label lblSubAdd;
        protected System.Web.UI.WebControls.TextBox tbxSubDescrip;
        protected System.Web.UI.WebControls.Button btnSubAdd;

        protected void Page_Load(object sender, EventArgs e)
        {
			if(!IsPostBack)
            {	
			}
		}
		protected void btnSubAdd_Click(object sender, EventArgs e)
		{
			string tname = "";
			if(Session["MasterTB"] == null && Request.QueryString["Tname"]==null)
			{
				Script.Show("异常：未指定主表。");
				return;
			}
			if(Request.QueryString["Tname"] != null)
			{
				tname = Request.QueryString["Tname"];
			}
			else if(Session["MasterTB"] != null)
			{
				tname = Session["MasterTB"].ToString();
			}
			if(this.tbxSubDetail.Text == "")
			{
				Script.Show("从表不能为空。");
				return;
			}
			else if(this.tbxSubDescrip.Text == "")
			{
				Script.Show("从表描述不能为空。");
				return;
			}			
			else
			{
				if(this.tbxSubDetail.Text != "")
				{
					this.AddSUB(this.tbxSubDescrip.Text,tbxSubDetail.Text,tname);
				}
				// The redirect passes the query value Tname again, so when the name came from the
				// session, the Tname parameter is empty.
				Response.Redirect("../DataGridTemplete/GridTableList.aspx?Tname="+Request.QueryString["Tname"]); 
			}
		}
		private void AddSUB(string subDescrip,string detailTB,string tname)
		{
			string strSql;
			// The new item gets fixed values: odr and ctype 99, fid -1, an empty url, and "N" for
			// both isCheck and isWorkflow.
			strSql = "insert into AD_TreeItem (name,ename,odr,ctype,fid,url,isCheck,isWorkflow,tname) VALUES ('"
				+ subDescrip.Replace("'", "''") + "','" + detailTB.Replace("'", "''") + "',99,99,-1,'','N','N','" + tname.Replace("'", "''") + "') ";
			if(OleDbHelper.ExecuteNonQuery(Db.Conn,strSql) > 0)
			{
				// Inside square brackets a ] must be doubled. A detail name a]b yields [a]]b], and
				// the same escaped text forms the constraint names, such as DF_a]]b_CreateDate.
				string safeTB = detailTB.Replace("]", "]]");
				strSql = "Create Table [" + safeTB + "] (";
				strSql += "ID nvarchar(50),";
				strSql += "ApplicationID nvarchar(20),";
				strSql += "CorporationID nvarchar(20),";
				strSql += "BranchID nvarchar(20),";
				strSql += "DeptID nvarchar(20),";
				strSql += "UserID nvarchar(50),";
				strSql += "CreateDate datetime NULL CONSTRAINT [DF_" + safeTB + "_CreateDate]  DEFAULT (getdate()),";
				strSql += "IsPublic nvarchar(1) NULL CONSTRAINT [DF_" +  safeTB + "_IsPublic]  DEFAULT (N'Y'),";
				strSql += "TBQ_S datetime,";
				strSql += "TBQ_Z datetime,";
				strSql += "sYear int,";
				strSql += "sMonth int,";
				strSql += "sSqur int,";
				strSql += "sWeek int,";
				strSql += "sDay int,";
				strSql += "MasterID nvarchar(50)";
				strSql += ");";
		
				OleDbHelper.ExecuteNonQuery(Db.Conn,strSql);
			}
		}
    }
}
