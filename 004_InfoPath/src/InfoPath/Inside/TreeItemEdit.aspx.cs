/*
 * Adds or edits one AD_TreeItem menu row, and can delete it. The query string drives the mode:
 * mode=edit with an id loads that row into the form and switches the heading and submit text to
 * edit wording, while any other mode makes the submit handler insert a new row. On the first load
 * the order list, captions and parent list are filled before BindEdit runs, because BindEdit
 * selects values inside those lists. The insert uses a parameterised call, while the update and
 * delete build SQL text, quoting strings with SqlText and converting numbers to int.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


using CrmWinWebLib.DAO;

using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinLib.ClientControl.PaginationGrid;

namespace InfoPath.Inside
{
	public class TreeItemEdit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected InfoPath.Include.Css Css1;
		protected System.Web.UI.WebControls.Label Msg;

		protected System.Web.UI.WebControls.Label lblAddItem;
		protected System.Web.UI.WebControls.Label lblUrl;
		protected System.Web.UI.WebControls.TextBox url;
		protected System.Web.UI.WebControls.Label lblItemName;
		protected System.Web.UI.WebControls.TextBox name;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label lblOrderNum;
		protected System.Web.UI.WebControls.DropDownList odr;
		protected System.Web.UI.WebControls.Label lblSelIcon;
		protected System.Web.UI.WebControls.DropDownList ddlImgUrl;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Label lblItemBelong;
		protected System.Web.UI.WebControls.DropDownList ddlFID;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.CheckBox needcheck;
		protected System.Web.UI.WebControls.CheckBox needWorkflow;
		protected System.Web.UI.WebControls.CheckBox Ckreuse;
		protected System.Web.UI.WebControls.Button btnDel;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.Button Button2;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{

			    CrmWinWebLib.JS.Script.ShowConfirm(btnDel, "确认删除？");
				odrList();
				InitLang();
				
				showlist();

				// Only edit mode changes anything here; add mode keeps the wording set by
				// InitLang. The edit texts overwrite InitLang's, so this has to run after it.
				if(Page.Request.QueryString["mode"]=="edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != String.Empty)
				{
						
					this.lblAddItem.Text = CrmWinWebLib.Constants.Langs.GetLang("Edit",(System.Collections.Generic.Dictionary<string,string>)Session["Langs"])+CrmWinWebLib.Constants.Langs.GetLang("titTreeItem", (System.Collections.Generic.Dictionary<string,string>)(Session["Langs"]));
					this.btnSubmit.Text =  CrmWinWebLib.Constants.Langs.GetLang("Edit", (System.Collections.Generic.Dictionary<string,string>)Session["Langs"]);
					BindEdit(Page.Request.QueryString["id"]);
				}
		

			
			}
		
		}
		private void InitLang()
		{
			// Every caption is looked up through GetLang in the language dictionary that the
			// session holds under Langs.
			System.Collections.Generic.Dictionary<string,string> l= (System.Collections.Generic.Dictionary<string,string>)Session["Langs"];
			this.lblAddItem.Text =  CrmWinWebLib.Constants.Langs.GetLang("AddItem",l);
			this.btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("AddItem",l);
			this.lblItemName.Text = CrmWinWebLib.Constants.Langs.GetLang("ItemName",l);
			this.lblOrderNum.Text = CrmWinWebLib.Constants.Langs.GetLang("OrderNum",l);
			this.lblUrl.Text = CrmWinWebLib.Constants.Langs.GetLang("Url",l);
			this.lblItemBelong.Text = CrmWinWebLib.Constants.Langs.GetLang("ItemBelong",l);
			this.CheckBox1.Text =  CrmWinWebLib.Constants.Langs.GetLang("Root",l);
			this.lblSelIcon.Text = CrmWinWebLib.Constants.Langs.GetLang("SelIcon",l);
			this.Button2.Text =  CrmWinWebLib.Constants.Langs.GetLang("Back",l);
		}
		private void odrList()
		{
			// Offers order numbers 0 to 99 as both text and value, so a stored odr outside that
			// range cannot be selected by BindEdit.
			for (int i1=0;i1<100;i1++)
			{

				this.odr.Items.Add(new System.Web.UI.WebControls.ListItem(i1.ToString()));  

			}
		}
		private void showlist()
		{
			string S = "Select * from AD_TreeItem order by id";
			CrmWinWebLib.DAO.BindList.BindDropDownList("id", "name", S, ddlFID);

			// This entry is appended after the database rows; its value 0 stands for the root and
			// matches a stored Fid of 0 when editing.
			this.ddlFID.Items.Add(new System.Web.UI.WebControls.ListItem("根目录","0"));  

		}

		private void BindEdit(string id)
		{
		
			string S = "select * from AD_TreeItem where id='" + SqlText(id) + "'";
			OleDbDataReader dr=OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,S); 
			try
			{
			while(dr.Read())
			{
			name.Text = dr["name"].ToString();

			// A row whose ctype is anything but "0" hides the URL box and its label; only ctype 0
			// rows show and load a URL.
			if(dr["ctype"].ToString() != "0")
			{

				url.Visible = false;
				this.lblUrl.Visible = false;
				

			}
			else{				
				url.Text = dr["url"].ToString();
				}
			// FindByValue returns null when the stored value is not among the items, and setting
			// Selected on null throws, so the stored odr, ImgUrl and Fid must each match an
			// existing list value.
			odr.Items.FindByValue(dr["odr"].ToString()).Selected = true;
			ddlImgUrl.Items.FindByValue(dr["ImgUrl"].ToString()).Selected  = true;

			ddlFID.Items.FindByValue(dr["Fid"].ToString()).Selected  = true;

			
			
			}


			}
			finally
			{
				dr.Close();
			}
		}

		protected void ddlImgUrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
					Image2.ImageUrl = ddlImgUrl.SelectedValue;

		}

		protected void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("TreeItem.aspx");
		}

		protected void Button1_Click(object sender, System.EventArgs e)
{
			// Any mode other than edit, including no mode at all, inserts a row with ctype fixed
			// at 0 and each checkbox stored as Y or N.
			if(Page.Request.QueryString["mode"]!="edit")
			{
				// 添加菜单项 (TreeItem.aspx 的添加按钮以 mode=add 打开本页)；勾选“根目录”时 Fid 为 0
				if (InfoPath.Entity.ParamSql.Execute("insert into AD_TreeItem (name,url,odr,ImgUrl,Fid,ctype,isCheck,isWorkflow) values (?,?,?,?,?,0,?,?)",
					name.Text, url.Text, Convert.ToInt32(odr.SelectedValue), ddlImgUrl.SelectedValue, CheckBox1.Checked ? 0 : Convert.ToInt32(ddlFID.SelectedValue),
					needcheck.Checked ? "Y" : "N", needWorkflow.Checked ? "Y" : "N") > 0) Msg.Text = "已成功添加记录。";
				// Return here so the insert never falls through to the update below.
				return;
			}
			// The update writes only name, url, odr, ImgUrl and Fid, so ctype, isCheck and
			// isWorkflow keep their stored values. The root checkbox is not read here, so Fid
			// follows the parent list, where the root item gives 0.
			string S = "update  [AD_TreeItem]  set ";
			S += "name='" + SqlText(name.Text) + "',";
			S += "url='" + SqlText(url.Text) + "',";
			S += "odr=" + Convert.ToInt32(odr.SelectedValue) + ",";
			S += "ImgUrl='" + SqlText(ddlImgUrl.SelectedValue) + "',";
			S += "Fid=" + Convert.ToInt32(ddlFID.SelectedValue);
			S += " where id='" +  SqlText(Request.QueryString["id"]) + "'";
			if (OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,S) > 0) Msg.Text = "已成功修改记录。";
		


		}
		protected void btnDel_Click(object sender, System.EventArgs e)
		{
			int delId;
			// A missing or non-numeric id leaves delId at 0, so the statement targets id 0.
			// Because delId is an int, the id needs no quoting.
			int.TryParse(Request.QueryString["id"], out delId);
			string S = "delete from [AD_TreeItem]  where id=" +  delId + " ";
			
			if (OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,S) > 0) Msg.Text = "已成功删除记录。";
			// Redirects back to the list whether or not a row was deleted.
			Response.Redirect("TreeItem.aspx");
		}

		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
