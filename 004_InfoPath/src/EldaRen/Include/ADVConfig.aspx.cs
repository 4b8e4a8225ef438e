/*
 * Serves a settings page whose panels maintain several configuration tables in an OLE DB database,
 * using the shared helper and connection. Each section follows the same cycle. An add button reads
 * a ColumnSelect control or text boxes, builds an INSERT with quotes doubled by Esc and sets Msg,
 * then a BindDbGrid method reloads every row of that table, highest id first, into its DataGrid.
 * The grid's edit, cancel, page, update and delete events change its edit or page index or run an
 * UPDATE or DELETE, and each one finishes by rebinding, because a DataGrid only redraws its rows
 * on DataBind. ShowPanel keeps one panel visible at a time, and ButtonP2 to ButtonP6 also rebind
 * one grid each.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using InfoPath.Include;
namespace EldaRen.Include
{
	/// <summary>
	/// ADVConfig 的摘要说明。
	/// </summary>
	public class ADVConfig : System.Web.UI.Page
	{
		/// <summary>
		/// These protected control fields are filled by ASP.NET from controls with the same IDs in
		/// the page markup. A field whose ID has no matching control stays null, and the first
		/// handler that touches it throws.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid Datagrid2;
		protected System.Web.UI.WebControls.TextBox TextBox5;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button8;
		protected System.Web.UI.WebControls.TextBox TextBox8;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox TextBox9;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Button Button9;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox Textbox10;
		protected System.Web.UI.WebControls.Button Button10;
		protected System.Web.UI.WebControls.DataGrid DataGridcode;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox Textbox13;
		protected System.Web.UI.WebControls.Button BtDefault;
		protected System.Web.UI.WebControls.DataGrid DataGridDefault;
		protected System.Web.UI.WebControls.Label Labeldefault;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox Textbox14;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.TextBox Textbox15;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.Button Button11;
		protected System.Web.UI.WebControls.DataGrid DataGridLimitTime;
		protected System.Web.UI.WebControls.DataGrid DataGridPlus;
		protected System.Web.UI.WebControls.Button btnAddPublic;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		/// <summary>
		/// ColumnSelect1 to ColumnSelect8 each feed one add action. Their Tname, TCname, TTDisplay
		/// and TCDisplay values are stored in the tables exactly as given, after quote escaping.
		/// </summary>
		protected InfoPath.Include.ColumnSelect ColumnSelect1;
		protected InfoPath.Include.ColumnSelect ColumnSelect2;
		protected InfoPath.Include.ColumnSelect ColumnSelect3;
		protected ColumnSelect ColumnSelect4;
		protected ColumnSelect ColumnSelect5;
		protected ColumnSelect ColumnSelect6;
		protected ColumnSelect ColumnSelect7;
		protected ColumnSelect ColumnSelect8;
		protected DataGrid DataGridCal;
		protected TextBox tbxCal;
		protected DataGrid DataGridLink;
		protected TextBox dtitle;
		protected RadioButtonList ord;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Panel Panel4;
		protected System.Web.UI.WebControls.Panel Panel5;
		protected System.Web.UI.WebControls.Panel Panel6;
		protected System.Web.UI.WebControls.Panel Panel7;
		protected System.Web.UI.WebControls.Button ButtonP1;
		protected System.Web.UI.WebControls.Button ButtonP2;
		protected System.Web.UI.WebControls.Button ButtonP3;
		protected System.Web.UI.WebControls.Button ButtonP4;
		protected System.Web.UI.WebControls.Button ButtonP5;
		protected System.Web.UI.WebControls.Button ButtonP6;
		protected System.Web.UI.WebControls.Button ButtonP7;
		protected System.Web.UI.WebControls.Button btnLink;
		protected System.Web.UI.WebControls.Button btnCal;
		protected System.Web.UI.WebControls.Button btnPlus;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label6;

		/// <summary>
		/// The block runs only on the first GET. On postbacks the grids keep their rows through
		/// view state until a handler rebinds them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				// On a first request the page shows this message through the script helper and
				// then sends the browser to the home page, one folder up.
				CrmWinWebLib.JS.Script.Show("恒远科技提示：该版本没有此功能。");
				Response.Redirect("../Inside/Home.aspx");
				ShowPanel(Panel1);
				this.InitLang();
				this.BindDbGrid2();
				this.ReadMoneyData();
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches every grid and button handler before base.OnInit raises
		/// Init, so the handlers are in place before Load and the postback events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Datagrid2.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.Datagrid2_PageIndexChanged);
			this.Datagrid2.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_CancelCommand);
			this.Datagrid2.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_EditCommand);
			this.Datagrid2.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_UpdateCommand);
			this.Datagrid2.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_DeleteCommand);
            this.Button10.Click += new System.EventHandler(this.Button10_Click);
            this.DataGridcode.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.Datagridcode_PageIndexChanged);
            this.DataGridcode.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagridcode_CancelCommand);
            this.DataGridcode.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagridcode_EditCommand);
            this.DataGridcode.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagridcode_UpdateCommand);
            this.DataGridcode.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagridcode_DeleteCommand);
            this.BtDefault.Click += new System.EventHandler(this.BtDefault_Click);
            this.DataGridDefault.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridDefault_PageIndexChanged);
            this.DataGridDefault.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridDefault_CancelCommand);
            this.DataGridDefault.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridDefault_EditCommand);
            this.DataGridDefault.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridDefault_UpdateCommand);
            this.DataGridDefault.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridDefault_DeleteCommand);
            this.Button11.Click += new System.EventHandler(this.Button11_Click);
            this.DataGridLimitTime.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid3_DeleteCommand);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button6.Click += new System.EventHandler(this.Button6_Click);
            this.Button9.Click += new System.EventHandler(this.Button9_Click);
            this.Button8.Click += new System.EventHandler(this.Button8_Click);
            this.DataGridPlus.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGridPlus.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGridPlus.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGridPlus.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.DataGridPlus.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
            this.DataGridCal.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridCal_PageIndexChanged);
            this.DataGridCal.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridCal_CancelCommand);
            this.DataGridCal.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridCal_EditCommand);
            this.DataGridCal.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridCal_UpdateCommand);
            this.DataGridCal.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridCal_DeleteCommand);
            this.DataGridLink.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridLink_PageIndexChanged);
            this.DataGridLink.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridLink_CancelCommand);
            this.DataGridLink.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridLink_EditCommand);
            this.DataGridLink.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridLink_UpdateCommand);
            this.DataGridLink.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridLink_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		//转义SQL文本中的单引号
		private static string Esc(string s)
		{
			// Doubles each single quote so a value stays one SQL string literal, e.g. O'Neil
			// becomes O''Neil. A null input comes back as null, and string concatenation then adds
			// nothing between the quotes, giving ''.
			return s == null ? s : s.Replace("'", "''");
		}

		//初始化语言包
		private void InitLang()
		{
			// The language dictionary comes from session state, and every GetLang lookup uses that
			// same dictionary. The six add buttons all share the key "Add", so they always show
			// the same caption.
			System.Collections.Generic.Dictionary<string,string> lang= (System.Collections.Generic.Dictionary<string,string>) Session["Langs"];
			ButtonP1.Text  = CrmWinWebLib.Constants.Langs.GetLang("adv1",lang);
			ButtonP2.Text  = CrmWinWebLib.Constants.Langs.GetLang("adv2",lang);
			ButtonP3.Text  = CrmWinWebLib.Constants.Langs.GetLang("DefaultValue",lang);
			ButtonP4.Text  = CrmWinWebLib.Constants.Langs.GetLang("adv3",lang);
			ButtonP5.Text  = CrmWinWebLib.Constants.Langs.GetLang("adv4",lang);
			ButtonP6.Text  = CrmWinWebLib.Constants.Langs.GetLang("adv5",lang);
			ButtonP7.Text  = CrmWinWebLib.Constants.Langs.GetLang("adv6",lang);
			Button3.Text  = CrmWinWebLib.Constants.Langs.GetLang("Edit",lang);
			btnLink.Text  = CrmWinWebLib.Constants.Langs.GetLang("Add",lang);
			btnCal.Text  = CrmWinWebLib.Constants.Langs.GetLang("Add",lang);
			btnPlus.Text  = CrmWinWebLib.Constants.Langs.GetLang("Add",lang);
			BtDefault.Text  = CrmWinWebLib.Constants.Langs.GetLang("Add",lang);
			Button10.Text = CrmWinWebLib.Constants.Langs.GetLang("Add",lang);
			Button1.Text  = CrmWinWebLib.Constants.Langs.GetLang("Add",lang);
			
			Label1.Text  = CrmWinWebLib.Constants.Langs.GetLang("advd1",lang);
			Label2.Text=CrmWinWebLib.Constants.Langs.GetLang("advd2",lang);
			Label3.Text=CrmWinWebLib.Constants.Langs.GetLang("advd3",lang);
			Label4.Text=CrmWinWebLib.Constants.Langs.GetLang("advd4",lang);
			Label6.Text  = CrmWinWebLib.Constants.Langs.GetLang("advd5",lang);
		}

		private void BindDbGrid2()
		{
			// Loads all check rows, highest id first, so a row added through Button1_Click1
			// appears at the top of the grid.
			string strSql="select * from TalbeTra_RepCHK  order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			// The page size is half the session value, using integer division: 20 gives 10 and 15
			// gives 7. If Session["PageSize"] is missing, ToString throws NullReferenceException
			// before anything is bound.
			Datagrid2.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			// Only the first table of the returned DataSet is shown, through its default view.
			Datagrid2.DataSource = ds.Tables[0].DefaultView;
			Datagrid2.DataBind();
		}


        private void Datagridcode_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // An edit index of -1 means no row is in edit mode. The grid only renders that change
            // after the rebind below.
            DataGridcode.EditItemIndex = -1;
            BindDbGridcode();
        }

        private void Datagridcode_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The id is read from the rendered text of cell 1 and appended unquoted, so the
            // statement only works when that cell shows a plain number.
            string id = e.Item.Cells[1].Text;
            string mysql = "delete  from TalbeTra_code where id=" + id;

            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
            // The paging helper gets the grid after the row is gone from the table but before the
            // rebind, while CurrentPageIndex still holds the old page.
            CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(DataGridcode);
            BindDbGridcode();
        }

        private void Datagridcode_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Puts the clicked row into edit mode. ItemIndex counts rows on the current page only,
            // which matches how EditItemIndex is read.
            DataGridcode.EditItemIndex = e.Item.ItemIndex;
            BindDbGridcode();
        }

        private void Datagridcode_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // DataGrid paging needs the new index set and the grid rebound. The page size is
            // worked out again on each bind.
            DataGridcode.CurrentPageIndex = e.NewPageIndex;
            BindDbGridcode();
        }
        private void Datagridcode_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The key comes from the grid's DataKeys for this row and is cast to int, so the key
            // column must hold an Int32 or the cast throws.
            int id = (int)DataGridcode.DataKeys[e.Item.ItemIndex];
            // In edit mode, cells 2 to 4 must each hold a TextBox as their first control.
            // Otherwise the cast throws InvalidCastException before any SQL runs.
            string tname = ((TextBox)e.Item.Cells[2].Controls[0]).Text;
            string tc = ((TextBox)e.Item.Cells[3].Controls[0]).Text;
            string StartWith = ((TextBox)e.Item.Cells[4].Controls[0]).Text;

            // Builds the UPDATE from the three edited values, each escaped. TTdisplay and
            // TCdisplay are not part of the update and keep their stored values.
            string strupdate = "UPDATE TalbeTra_code SET Tname = '" + Esc(tname) + "', ";
            strupdate = strupdate + "StartWith ='" + Esc(StartWith) + "',";
            strupdate = strupdate + "Tc ='" + Esc(tc) + "'";
            strupdate = strupdate + "where id = " + id;
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, strupdate);
            // Clearing the edit index before the rebind returns the saved row to read-only
            // display.
            DataGridcode.EditItemIndex = -1;
            BindDbGridcode();
        }
     
		private void Addp(string name,string info)
		{
			string mysql = "insert into TalbeTra_RoleG "
				+" (gname,ginfo)"
				+" VALUES ('"
				+Esc(name)+"','"
				+Esc(info)+"') ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}
		/// <summary>
		/// Stores the four ColumnSelect1 values in order: table, column, table display and column
		/// display go into tname, tc, TTdisplay and TCdisplay.
		/// </summary>
		private void Addp2(string name,string info,string td,string cd)
		{
			string mysql = "insert into TalbeTra_RepCHK "
				+" (tname,tc,TTdisplay,TCdisplay)"
				+" VALUES ('"
				+Esc(name)+"','"
				+Esc(info)+"','"
				+Esc(td)+"','"
				+Esc(cd)+"') ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}
		private void Datagrid2_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Datagrid2.EditItemIndex = -1;
			BindDbGrid2();
		}

		private void Datagrid2_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Same delete path as the code grid, but against TalbeTra_RepCHK, with the id again
			// read from cell 1.
			string id=e.Item.Cells[1].Text;
			string mysql = "delete  from TalbeTra_RepCHK where  id=" + id;
			
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(Datagrid2);
			BindDbGrid2();
		}

		private void Datagrid2_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Datagrid2.EditItemIndex = e.Item.ItemIndex;
			BindDbGrid2();
		}

		private void Datagrid2_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			Datagrid2.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid2();
		}

		private void Datagrid2_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Only tname and tc are edited here, from cells 2 and 3. The two display columns stay
			// as they were when the row was added.
			int id=(int)Datagrid2.DataKeys[e.Item.ItemIndex];
			string tname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[3].Controls[0]).Text;


			string strupdate= "UPDATE TalbeTra_RepCHK SET tname = '"+Esc(tname)+"', ";
			strupdate=strupdate+"tc ='"+Esc(tc)+"'";		
			strupdate=strupdate+"where id = "+ id;
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,strupdate);
			Datagrid2.EditItemIndex = -1;
			BindDbGrid2();
		}



		private void Button6_Click(object sender, System.EventArgs e)
		{
			// The relative path resolves against this page's folder, so MsmCfg.aspx must sit next
			// to this page.
			Response.Redirect("MsmCfg.aspx");
		}
		
		/// <summary>
		/// Fills TextBox5 with the currency symbol from the first row of TalbeTra_money. If the
		/// table is empty, the text box keeps whatever it held.
		/// </summary>
		private void ReadMoneyData()
		{
			string sql="";
			sql="select top 1 * from  [TalbeTra_money] ";
			try
			{
				System.Data.OleDb.OleDbDataReader dr=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,sql);
				// Because of TOP 1, the loop body runs at most once.
				while(dr.Read())
				{
					TextBox5.Text=dr["mtype"].ToString();
				}
				dr.Close();
			}
			catch(Exception e)
			{
				// Any database error is shown as text in Msg instead of stopping the page.
				Msg.Text=e.Message.ToString();
			}
		}

				
		private void ReadDataSMTP()
		{
			string sql="";
			sql="select top 1 * from  [TalbeTra_SMTP] ";
			try
			{
				System.Data.OleDb.OleDbDataReader dr=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,sql);
				while(dr.Read())
				{
					TextBox9.Text=dr["name"].ToString();
					TextBox8.Text=dr["pass"].ToString();
				}
				dr.Close();
			}
			catch(Exception e)
			{
				Msg.Text=e.Message.ToString();
			}
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			// The statement has no WHERE clause, so every row of TalbeTra_money gets the new
			// symbol. ReadMoneyData then reads it back from whichever row comes first.
			string mysql="update TalbeTra_money set  mtype='"+Esc(TextBox5.Text)+"'";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功修改货币符号";
		}

		private void Button8_Click(object sender, System.EventArgs e)
		{
			// There is no WHERE clause here either, so the name and pass values are written to
			// every row of TalbeTra_SMTP together.
			string mysql="update TalbeTra_SMTP set  name='"+Esc(TextBox9.Text)+"',pass='"+Esc(TextBox8.Text)+"'";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功修改SMTP密码";
		}

		private void Button5_Click(object sender, System.EventArgs e)
		{
			
		}

		private void Button9_Click(object sender, System.EventArgs e)
		{
			
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Pluslist.aspx");
		}

		private void Button7_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("calclist.aspx");
		}
		private void Button10_Click(object sender, System.EventArgs e)
		{
            // Writes ColumnSelect2's table and column plus the prefix typed in Textbox10 as one
            // code rule, then rebinds so the new row shows at the top of DataGridcode.
            Addcode(ColumnSelect2.Tname, ColumnSelect2.TCname, ColumnSelect2.TTDisplay, ColumnSelect2.TCDisplay, Textbox10.Text);
            BindDbGridcode();
		}

        /// <summary>
        /// The last parameter goes into StartWith. Escaping an empty text box stores the empty
        /// string, not NULL.
        /// </summary>
        private void Addcode(string name, string info, string t, string c,string StartWith)
		{
			string mysql = "insert into TalbeTra_code "
				+" (tname,tc,TTdisplay,TCdisplay,StartWith)"
				+" VALUES ('"
				+Esc(name)+"','"
				+Esc(info)+"','"
				+Esc(t)+"','"
				+Esc(c)+"','"
				+Esc(StartWith)+"') ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}

		private void BindDbGridcode()
		{
			string strSql="select * from TalbeTra_code order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			DataGridcode.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			DataGridcode.DataSource = ds.Tables[0].DefaultView;
			DataGridcode.DataBind();
		}
		private void BtDefault_Click(object sender, System.EventArgs e)
		{
			// Works like the code rule add, except Textbox13 supplies the stored DefaultValue.
			AddDefault(ColumnSelect3.Tname,ColumnSelect3.TCname,ColumnSelect3.TTDisplay,ColumnSelect3.TCDisplay,Textbox13.Text);
			BindDbGridDefault();
		}

		private void AddDefault(string name,string info,string t,string c,string DefaultValue)
		{
			string mysql = "insert into TalbeTra_Default "
				+" (tname,tc,TTdisplay,TCdisplay,DefaultValue)"
				+" VALUES ('"
				+Esc(name)+"','"
				+Esc(info)+"','"
				+Esc(t)+"','"
				+Esc(c)+"','"
				+Esc(DefaultValue)+"') ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}

		private void BindDbGridDefault()
		{
			string strSql="select * from TalbeTra_Default order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			DataGridDefault.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			DataGridDefault.DataSource = ds.Tables[0].DefaultView;
			DataGridDefault.DataBind();
		}

		private void DataGridDefault_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridDefault.EditItemIndex = -1;
			BindDbGridDefault();
		}

		private void DataGridDefault_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string id=e.Item.Cells[1].Text;
			string mysql = "delete  from TalbeTra_Default where  id=" + id;
			
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(DataGridDefault);
			BindDbGridDefault();
		}

		private void DataGridDefault_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridDefault.EditItemIndex = e.Item.ItemIndex;
			BindDbGridDefault();
		}

		private void DataGridDefault_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGridDefault.CurrentPageIndex = e.NewPageIndex;
			BindDbGridDefault();
		}

		private void DataGridDefault_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int id=(int)DataGridDefault.DataKeys[e.Item.ItemIndex];
			string tname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			// Cell 4 holds the default value in edit mode, after table and column in cells 2 and
			// 3.
			string DefaultValue=((TextBox) e.Item.Cells[4].Controls[0]).Text;
			string strupdate= "UPDATE TalbeTra_Default SET tname = '"+Esc(tname)+"', ";
			strupdate=strupdate+"tc ='"+Esc(tc)+"',";
			strupdate=strupdate+"DefaultValue ='"+Esc(DefaultValue)+"'";		
			strupdate=strupdate+"where id = "+ id;
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,strupdate);
			DataGridDefault.EditItemIndex = -1;
			BindDbGridDefault();
		}


		private void Button11_Click(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 throws FormatException on an empty or non-numeric day count, and
			// OverflowException outside the Int32 range, so nothing is inserted in either case.
			AddLimitTime(Textbox14.Text,Convert.ToInt32(Textbox15.Text));
			BindDbGridLimitTime(); 
		}

		private void AddLimitTime(string name,int days)
		{
			// The day count is appended as a bare number, e.g. 30 becomes "...VALUES ('name',30)
			// ".
			string mysql = "insert into TalbeTra_LimitTime "
				+" (tname,days)"
				+" VALUES ('"
				+Esc(name)+"',"
				+days+") ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}

		private void BindDbGridLimitTime()
		{
			string strSql="select * from TalbeTra_LimitTime order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			// DataGridLimitTime has only a delete handler wired, so binding here never has to
			// restore an edit row.
			DataGridLimitTime.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			DataGridLimitTime.DataSource = ds.Tables[0].DefaultView;
			DataGridLimitTime.DataBind();
		}
		
		private void Datagrid3_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Unlike the other grids, this one reads the id from cell 0, so the id must be the
			// first column of DataGridLimitTime.
			string id=e.Item.Cells[0].Text;
			string mysql = "delete  from TalbeTra_LimitTime where  id=" + id;
			
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(DataGridLimitTime);
			BindDbGridLimitTime();
		}

		private void btnAddPublic_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("publiclist.aspx");
		}
        protected void btnAddPublic_Click1(object sender, EventArgs e)
        {

        }
        protected void Button1_Click1(object sender, EventArgs e)
        {
            // Adds a check row from ColumnSelect1 and rebinds Datagrid2 so the new row is listed
            // first.
            Addp2(ColumnSelect1.Tname, ColumnSelect1.TCname, ColumnSelect1.TTDisplay, ColumnSelect1.TCDisplay);
            BindDbGrid2();
        }

		#region 附加选择
		protected void btnPlus_Click(object sender, System.EventArgs e)
		{
			// ColumnSelect4 supplies the f-prefixed source columns and ColumnSelect5 the
			// t-prefixed target columns of one extra-selection row.
			AddPlus(ColumnSelect4.Tname,ColumnSelect4.TCname,ColumnSelect4.TTDisplay,ColumnSelect4.TCDisplay,
				ColumnSelect5.Tname,ColumnSelect5.TCname,ColumnSelect5.TTDisplay,ColumnSelect5.TCDisplay);
			BindDbGridPlus();
		}
		private void AddPlus(string fname,string fc,string ftdisp,string fcdisp,
			string tname,string tc,string ttdisp,string tcdisp)
		{
			// Eight values are inserted in the same order as the column list: four source fields,
			// then four target fields.
			string mysql = "insert into TalbeTra_sel"
				+"(fname,fc,FTdisplay,FCdisplay,tname,tc,TTdisplay,TCdisplay)"
				+" VALUES ('"
				+Esc(fname)+"','"
				+Esc(fc)+"','"
				+Esc(ftdisp)+"','"
				+Esc(fcdisp)+"','"
				+Esc(tname)+"','"
				+Esc(tc)+"','"
				+Esc(ttdisp)+"','"
				+Esc(tcdisp)+"') ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}
		
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridPlus.EditItemIndex = -1;
			BindDbGridPlus();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string id=e.Item.Cells[1].Text;
			string mysql = "delete  from TalbeTra_sel where  id=" + id;
			
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(DataGridPlus);
			BindDbGridPlus();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridPlus.EditItemIndex = e.Item.ItemIndex;
			BindDbGridPlus();
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGridPlus.CurrentPageIndex = e.NewPageIndex;
			BindDbGridPlus();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The edit cells run in the order fname, tname, fc, tc, which is not the column order
			// of the insert. Reordering the grid's columns changes which field each cell writes.
			int id=(int)DataGridPlus.DataKeys[e.Item.ItemIndex];
			string fname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tname=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			string fc=((TextBox) e.Item.Cells[4].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[5].Controls[0]).Text;
			// Only the four names are updated. The four display columns keep their values from
			// AddPlus.
			string strupdate= "UPDATE TalbeTra_sel SET fname = '"+Esc(fname)+"', ";
			strupdate=strupdate+"tname ='"+Esc(tname)+"',";
			strupdate=strupdate+"fc ='"+Esc(fc)+"',";
			strupdate=strupdate+"tc ='"+Esc(tc)+"'";		
			strupdate=strupdate+"where id = "+ id;
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,strupdate);
			DataGridPlus.EditItemIndex = -1;
			BindDbGridPlus();
		}

		private void BindDbGridPlus()
		{
			string strSql="select * from TalbeTra_sel order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			DataGridPlus.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			DataGridPlus.DataSource = ds.Tables[0].DefaultView;
			DataGridPlus.DataBind();
		}

#endregion

		#region 计算
		protected void btnCal_Click(object sender, System.EventArgs e)
		{
			// Stores ColumnSelect6's table and column with the expression typed in tbxCal, then
			// rebinds DataGridCal.
			AddCal(ColumnSelect6.Tname,ColumnSelect6.TCname,ColumnSelect6.TTDisplay,ColumnSelect6.TCDisplay,tbxCal.Text);
			BindDbGridCal();
		}

		/// <summary>
		/// Here the column value from ColumnSelect6 goes into cname rather than tc, and the
		/// expression text goes into seval unchanged apart from quote doubling.
		/// </summary>
		private void AddCal(string tname,string cname,string tdis,string cdis,string seval)
		{
			string mysql = "insert into TalbeTra_Calc"
				+"(tname,cname,TTdisplay,TCdisplay,seval) values ('"
				+Esc(tname)+"','"
				+Esc(cname)+"','"
				+Esc(tdis)+"','"
				+Esc(cdis)+"','"
				+Esc(seval)+"')";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录";
		}

		private void DataGridCal_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridCal.EditItemIndex = -1;
			BindDbGridCal();
		}

		private void DataGridCal_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string id=e.Item.Cells[1].Text;
			string mysql = "delete  from TalbeTra_calc where  id=" + id;
			
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(DataGridCal);
			BindDbGridCal();
		}

		private void DataGridCal_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridCal.EditItemIndex = e.Item.ItemIndex;
			BindDbGridCal();
		}

		private void DataGridCal_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGridCal.CurrentPageIndex = e.NewPageIndex;
			BindDbGridCal();
		}

		private void DataGridCal_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int id=(int)DataGridCal.DataKeys[e.Item.ItemIndex];
			string tname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string cname=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			// Cell 4 holds seval. TTdisplay and TCdisplay are not updated, so the display names
			// can drift from an edited tname or cname.
			string seval=((TextBox) e.Item.Cells[4].Controls[0]).Text;
			string strupdate= "UPDATE TalbeTra_calc SET tname = '"+Esc(tname)+"', ";
			strupdate=strupdate+"cname ='"+Esc(cname)+"',";
			strupdate=strupdate+"seval ='"+Esc(seval)+"'";	
			strupdate=strupdate+"where id = "+ id;
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,strupdate);
			DataGridCal.EditItemIndex = -1;
			BindDbGridCal();
		}

		private void BindDbGridCal()
		{
			string strSql="select * from TalbeTra_calc order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			DataGridCal.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			DataGridCal.DataSource = ds.Tables[0].DefaultView;
			DataGridCal.DataBind();
		}
#endregion

		#region 链接
		private void DataGridLink_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridLink.EditItemIndex = -1;
			BindDbGridLink();
		}

		private void DataGridLink_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string id=e.Item.Cells[1].Text;
			string mysql = "delete  from TalbeTra_Link where  id=" + id;
			
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			CrmWinWebLib.DAO.PageDBUtil.PageBackIfLastRow(DataGridLink);
			BindDbGridLink();
		}

		private void DataGridLink_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGridLink.EditItemIndex = e.Item.ItemIndex;
			BindDbGridLink();
		}

		private void DataGridLink_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGridLink.CurrentPageIndex = e.NewPageIndex;
			BindDbGridLink();
		}

		private void DataGridLink_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int id=(int)DataGridLink.DataKeys[e.Item.ItemIndex];
			string dtitle=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string mt=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			string dt=((TextBox) e.Item.Cells[4].Controls[0]).Text;
			string mf=((TextBox) e.Item.Cells[5].Controls[0]).Text;
			string df=((TextBox) e.Item.Cells[6].Controls[0]).Text;
			// ord is parsed before the SQL is built, so a non-numeric order throws FormatException
			// and leaves the row unchanged.
			int ord=Convert.ToInt32(((TextBox) e.Item.Cells[7].Controls[0]).Text);

			// Six fields are rewritten, with ord unquoted. The four display columns mtd, dtd, mfd
			// and dfd keep their values from AddLink.
			string strupdate= "UPDATE TalbeTra_Link SET dtitle = '"+Esc(dtitle)+"', ";
			strupdate=strupdate+"mt ='"+Esc(mt)+"',";
			strupdate=strupdate+"dt ='"+Esc(dt)+"',";
			strupdate=strupdate+"mf ='"+Esc(mf)+"',";
			strupdate=strupdate+"ord ="+ord+",";
			strupdate=strupdate+"df ='"+Esc(df)+"'";			
			strupdate=strupdate+"where id = "+ id;
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,strupdate);
			DataGridLink.EditItemIndex = -1;
			BindDbGridLink();
		}
		
		private void BindDbGridLink()
		{
			string strSql="select * from TalbeTra_Link  order by id  desc";
			System.Data.DataSet ds =new System.Data.DataSet();
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn ,strSql);
			DataGridLink.PageSize=Convert.ToInt32(Session["PageSize"].ToString())/2;
			DataGridLink.DataSource = ds.Tables[0].DefaultView;
			DataGridLink.DataBind();
		}

		/// <summary>
		/// The m-fields and d-fields form two sides of one link, each with a table, a column and
		/// their display texts. ord is stored as a number.
		/// </summary>
		private void AddLink(string dtitle,string mt,string dt,string mf,string df,
			string mtd,string dtd,string mfd,string dfd,int ord)
		{
			string mysql = "insert into TalbeTra_Link "
				+" (dtitle,mt,dt,mf,df,mtd,dtd,mfd,dfd,ord)"
				+" VALUES ('"
				+Esc(dtitle)+"','"
				+Esc(mt)+"','"
				+Esc(dt)+"','"
				+Esc(mf)+"','"
				+Esc(df)+"','"
				+Esc(mtd)+"','"
				+Esc(dtd)+"','"
				+Esc(mfd)+"','"
				+Esc(dfd)+"',"
				+ord+") ";
			CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, mysql);
			Msg.Text="已成功添加记录。";
		}

		protected void btnLink_Click(object sender, System.EventArgs e)
		{
			// ColumnSelect7 fills the m-side (mt, mf, mtd, mfd) and ColumnSelect8 the d-side (dt,
			// df, dtd, dfd). If no ord option is selected, SelectedValue is empty and
			// Convert.ToInt32 throws FormatException.
			AddLink(dtitle.Text,ColumnSelect7.Tname,ColumnSelect8.Tname,ColumnSelect7.TCname,ColumnSelect8.TCname,
				ColumnSelect7.TTDisplay,ColumnSelect8.TTDisplay,ColumnSelect7.TCDisplay,ColumnSelect8.TCDisplay,
				Convert.ToInt32(ord.SelectedValue));
			BindDbGridLink();
		}
		#endregion

		#region 页面动作
		protected void ButtonP1_Click(object sender, System.EventArgs e)
		{
			ShowPanel(Panel1);
		}
		/// <summary>
		/// Hides all seven panels, then shows the one passed in, so passing any of them leaves
		/// exactly that panel visible.
		/// </summary>
		protected void ShowPanel(System.Web.UI.WebControls.Panel p)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
            Panel7.Visible = false;
			p.Visible=true;
		}

		protected void ButtonP2_Click(object sender, System.EventArgs e)
		{
			// Showing the panel alone does not load data, so each panel button that has a grid
			// rebinds it right away.
			ShowPanel(Panel2);
            BindDbGridcode();
		}

		protected void ButtonP3_Click(object sender, System.EventArgs e)
		{
			ShowPanel(Panel3);
			BindDbGridDefault();
		}

		protected void ButtonP4_Click(object sender, System.EventArgs e)
		{
			ShowPanel(Panel4);
			BindDbGridPlus();
		}

		protected void ButtonP5_Click(object sender, System.EventArgs e)
		{
			ShowPanel(Panel5);
			BindDbGridCal();
		}

		protected void ButtonP6_Click(object sender, System.EventArgs e)
		{
			ShowPanel(Panel6);
			BindDbGridLink();
		}
		/// <summary>
		/// Panel7 is shown without binding any grid.
		/// </summary>
		protected void ButtonP7_Click(object sender, System.EventArgs e)
		{
			ShowPanel(Panel7);
		}
		#endregion

	}
}
