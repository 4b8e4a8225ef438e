/*
 * Page for adding, editing or copying one row of Melvovex_TalbeTra_Config. With mode=add, the type
 * drop-down is preselected from the "type" query value. Otherwise the row named by "id" is loaded
 * into the form. The drop-down is filled from the config-type table, with type names as text and
 * type ids as values. Submit inserts or updates depending on mode, copy always inserts the form
 * contents as a new row, and Back returns to EsystemConfig.aspx with the same type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
namespace WebOCRM.include
{
	public class EmConfigEdit : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox Melvovex_TalbeTra_Id;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.CheckBox DeleteFlag;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Button BtSubmit;
        protected System.Web.UI.WebControls.Button Btcopy;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Label Msg;
        protected System.Web.UI.WebControls.TextBox Melvovex_TalbeTra_Name;
        protected System.Web.UI.WebControls.TextBox Melvovex_TalbeTra_Num;
        protected System.Web.UI.WebControls.TextBox Melvovex_TalbeTra_info;
        protected System.Web.UI.WebControls.DropDownList Melvovex_TalbeTra_Ctype;
        protected System.Web.UI.WebControls.DataGrid DGValidate;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only on the first request. On postbacks the form keeps the user's edits through view
			// state.
			if(!IsPostBack){
                InitLang();
				if(Request.QueryString["mode"]=="add")
				{
					// The list must be filled before an item can be selected. The "type" value has
					// to match an item value, or FindByValue returns null and the next line
					// throws.
					BindList();
                    Melvovex_TalbeTra_Ctype.Items.FindByValue(Request.QueryString["type"]).Selected = true;
				}
				else
				{
                    // A missing id is null, not "", so it also takes this branch. ReadData then
                    // looks up Id 0.
                    if (Request.QueryString["id"] != "")
					{
                        BindList();
						ReadData();
					}
				}
                // Both buttons end up enabled.
                Btcopy.Enabled = false;
                BtSubmit.Enabled = false;
                BtSubmit.Enabled = true;
                Btcopy.Enabled = true;
			}
	}

        private void InitLang()
        {
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            Button1.Text = CrmWinWebLib.Constants.Langs.GetLang("Content", langs);
            Label1.Text = CrmWinWebLib.Constants.Langs.GetLang("Content", langs);
            Button2.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", langs);
            Label2.Text = CrmWinWebLib.Constants.Langs.GetLang("ItemType", langs);
            Label3.Text = CrmWinWebLib.Constants.Langs.GetLang("decimal", langs);
            Label6.Text = CrmWinWebLib.Constants.Langs.GetLang("admOther", langs);
            DeleteFlag.Text = CrmWinWebLib.Constants.Langs.GetLang("Delete", langs);
            BtSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", langs) + " / " + CrmWinWebLib.Constants.Langs.GetLang("Edit", langs);
            Btcopy.Text = CrmWinWebLib.Constants.Langs.GetLang("copy", langs);
            // Button2 was first given the "Add" text, but this later assignment wins, so it shows
            // "Back".
            Button2.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", langs);
        }
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Handlers are attached in InitializeComponent before base.OnInit, so they are in
			// place before the Load event fires.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtSubmit.Click += new System.EventHandler(this.BtSubmit_Click);
            this.Btcopy.Click += new System.EventHandler(this.Btcopy_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void BtSubmit_Click(object sender, System.EventArgs e)
		{
            // Nothing is saved when validation fails.
            if (!ValidateCustom()) return;
			if(Request.QueryString["mode"]=="add")
            {
                AddData(Melvovex_TalbeTra_Name.Text, Melvovex_TalbeTra_Ctype.SelectedValue, Melvovex_TalbeTra_Num.Text == "" ? 0 : Convert.ToDouble(Melvovex_TalbeTra_Num.Text), Melvovex_TalbeTra_info.Text, DeleteFlag.Checked?"Y":"N");
			}
			else
            {
                // The id comes from the Melvovex_TalbeTra_Id text box that ReadData filled, and
                // Convert.ToInt32 throws if it is empty.
                EditData(Convert.ToInt32(Melvovex_TalbeTra_Id.Text), Melvovex_TalbeTra_Name.Text, Melvovex_TalbeTra_Ctype.SelectedValue, Melvovex_TalbeTra_Num.Text == "" ? 0 : Convert.ToDouble(Melvovex_TalbeTra_Num.Text), Melvovex_TalbeTra_info.Text, DeleteFlag.Checked ? "Y" : "N");
			}
		}
        private void Btcopy_Click(object sender, System.EventArgs e)
        {
            if (!ValidateCustom()) return;
            // Ignores mode and always inserts. The insert does not name the Id column, so the
            // form's current id is not copied.
            AddData(Melvovex_TalbeTra_Name.Text, Melvovex_TalbeTra_Ctype.SelectedValue, Melvovex_TalbeTra_Num.Text == "" ? 0 : Convert.ToDouble(Melvovex_TalbeTra_Num.Text), Melvovex_TalbeTra_info.Text, DeleteFlag.Checked ? "Y" : "N");
        }
        private void Button2_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("EsystemConfig.aspx?type=" + Request.QueryString["type"]);
        }
       
		private void ReadData()
		{
            string sql = "";
			string id = Request.QueryString["id"];
            int idValue;
            // TryParse leaves 0 when parsing fails, so only an integer ever reaches the SQL text.
            int.TryParse(id, out idValue);
            sql = "select * from  [Melvovex_TalbeTra_Config] where  Melvovex_TalbeTra_Id=" + idValue;
			try
			{
                OleDbDataReader dr = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sql);
				// When several rows match, the last one fills the form. When none match, the
				// fields stay as they are.
				while(dr.Read())
				{
					Melvovex_TalbeTra_Id.Text = dr["Melvovex_TalbeTra_Id"].ToString();
                    Melvovex_TalbeTra_Name.Text = dr["Melvovex_TalbeTra_Name"].ToString();
                    Melvovex_TalbeTra_Num.Text = dr["Melvovex_TalbeTra_Num"].ToString();
                    Melvovex_TalbeTra_info.Text = dr["Melvovex_TalbeTra_info"].ToString();
                    // The stored type is trimmed before matching, and it must equal a value that
                    // BindList added.
                    Melvovex_TalbeTra_Ctype.Items.FindByValue(dr["Melvovex_TalbeTra_Ctype"].ToString().Trim()).Selected = true;
					// Only an exact "Y" checks the box; any other value clears it.
					if("Y"==dr["DeleteFlag"].ToString())
                        DeleteFlag.Checked=true;
					else
                        DeleteFlag.Checked=false;
					
				}
				dr.Close();
			}
			catch(Exception ex)
			{
				// Read errors are shown on the page instead of being raised.
				Msg.Text=ex.Message.ToString();
			}
		}
		private void BindList()
		{	
			string sql="Select * from Melvovex_TalbeTra_ConfigType order by Melvovex_TalbeTra_Ctype";
			try
			{
                OleDbDataReader dr = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sql);
				while(dr.Read())
				{
                    // Item text is the type name and the value is the type's id. That id is what
                    // AddData and EditData store as the type.
                    Melvovex_TalbeTra_Ctype.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Ctype"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
				}
				dr.Close();
			}
			catch(Exception ex)
			{
				Msg.Text=ex.Message.ToString();
			}
		}
		private void AddData(string Melvovex_TalbeTra_Name,string Melvovex_TalbeTra_Ctype,double Melvovex_TalbeTra_Num,string Melvovex_TalbeTra_Info,string DeleteFlag)
		{
            // The number is written without quotes because it goes into a numeric column. The text
            // values are quote-doubled.
            string sql = "insert into Melvovex_TalbeTra_Config(Melvovex_TalbeTra_Name,Melvovex_TalbeTra_Ctype,Melvovex_TalbeTra_Num,Melvovex_TalbeTra_Info,DeleteFlag) values ('" + SqlText(Melvovex_TalbeTra_Name) + "','" + SqlText(Melvovex_TalbeTra_Ctype) + "'," + Melvovex_TalbeTra_Num + ",'" + SqlText(Melvovex_TalbeTra_Info) + "','" + SqlText(DeleteFlag) + "')";
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
			Msg.Text="已成功添加记录";
		}
		private void EditData(int Melvovex_TalbeTra_Id,string Melvovex_TalbeTra_Name,string Melvovex_TalbeTra_Ctype,double Melvovex_TalbeTra_Num,string Melvovex_TalbeTra_Info,string DeleteFlag)
		{
			
            // Updates every editable column of the row whose Id was read from the form.
            string sql = "update Melvovex_TalbeTra_Config set Melvovex_TalbeTra_Name='" + SqlText(Melvovex_TalbeTra_Name) + "',Melvovex_TalbeTra_Ctype='" + SqlText(Melvovex_TalbeTra_Ctype) + "',Melvovex_TalbeTra_Num=" + Melvovex_TalbeTra_Num + ",Melvovex_TalbeTra_Info='" + SqlText(Melvovex_TalbeTra_Info) + "',DeleteFlag='" + SqlText(DeleteFlag) + "' where Melvovex_TalbeTra_Id=" + Melvovex_TalbeTra_Id;
                        
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);
			Msg.Text="已成功修改记录";
		}

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The DataTable is created empty here, so Rows.Count is 0. This therefore returns true and
        /// hides DGValidate.
        /// </summary>
        private bool ValidateCustom()
        {
            ArrayList values = new ArrayList();
            DataTable dt = new DataTable();
            if (dt.Rows.Count > 0)
            {
                //验证不满足，用DataGrid显示。
                DGValidate.DataSource = dt.DefaultView;
                DGValidate.DataBind();
                DGValidate.Visible = true;
                return false;
            }
            else
            {
                DGValidate.Visible = false;
                return true;
            }
        }
	}
}
