/*
 * Lists the AD_TreeItem rows whose ctype is 300 in a paged DataGrid, edits them inline, deletes
 * them, or opens an add page. Page_Load sets the pager style and localized texts once. BindDbGrid
 * then queries and binds the rows. Each grid event handler first changes EditItemIndex or
 * CurrentPageIndex, or runs SQL, and then calls BindDbGrid again so the grid reflects the database
 * after every change. Column positions 0 to 8 are fixed: headers, cell reads and the delete key
 * all depend on them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;

namespace EldaRen.Include
{
	public class ChartC : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
    protected System.Web.UI.WebControls.ImageButton btHelp;
    protected System.Web.UI.WebControls.Label Label40;
    protected System.Web.UI.WebControls.Button Button2;
    protected System.Web.UI.WebControls.Button btnBackAdmin;
    protected System.Web.UI.WebControls.Label Msg;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
        // The session's PagerButtons value is mapped onto the DataGrid's two pager modes. Numeric
        // kinds give NumericPages and next/previous kinds give NextPrev; any other value leaves
        // the mode unchanged.
        if(((PagerButtons)Session["PagerButtons"])==PagerButtons.Numeric||((PagerButtons)Session["PagerButtons"])==PagerButtons.NumericFirstLast)
        {
          DataGrid1.PagerStyle.Mode = PagerMode.NumericPages;
        }
        if(((PagerButtons)Session["PagerButtons"])==PagerButtons.NextPrevious||((PagerButtons)Session["PagerButtons"])==PagerButtons.NextPreviousFirstLast)
        {
          DataGrid1.PagerStyle.Mode = PagerMode.NextPrev;
        }
        InitLang();
				// Binding happens here only on the first request; on postbacks the event handlers
				// rebind.
				BindDbGrid();
			}
		}
    private void InitLang()
    {
      System.Collections.Generic.Dictionary<string, string> lang = (System.Collections.Generic.Dictionary<string, string>)Session["Langs"];
      Label40.Text = CrmWinWebLib.Constants.Langs.GetLang("chart", lang) + CrmWinWebLib.Constants.Langs.GetLang("titSetup", lang);
      Button1.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", lang);
      Button2.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", lang);
      btnBackAdmin.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", lang) + CrmWinWebLib.Constants.Langs.GetLang("controlpanel", lang);
    }
		private void BindDbGrid()
		{
      System.Collections.Generic.Dictionary<string, string> lang = (System.Collections.Generic.Dictionary<string, string>)Session["Langs"];
      // Headers are assigned by index, so the grid's columns must stay in this order: edit, ID,
      // item name, table name, order, label, value, column type, delete.
      DataGrid1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Edit", lang);
      DataGrid1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ID", lang);
      DataGrid1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ItemName", lang);
      DataGrid1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("DataTableName", lang);
      DataGrid1.Columns[4].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("odr", lang);
      DataGrid1.Columns[5].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("flabel", lang);
      DataGrid1.Columns[6].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("fvalue", lang);
      DataGrid1.Columns[7].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ColumnType", lang);
      DataGrid1.Columns[8].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Delete", lang);
      // Only ctype 300 rows belong on this page, and the highest id comes first.
      string sql="select * from AD_TreeItem where ctype=300  order by id desc";
			DataSet ds=new DataSet();
			ds=OleDbHelper.ExecuteDataset(Db.Conn,sql);
			// Session PageSize must exist and be numeric; ToString on a missing entry throws
			// before anything is bound.
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSize"].ToString());
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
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
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
      this.Button2.Click += new System.EventHandler(Button1_Click);
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Button2 is wired to this handler as well, so both Add buttons open ChartCADD.aspx.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ChartCADD.aspx");
		}
		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// An EditItemIndex of -1 leaves edit mode without saving.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The id is read from the displayed text of cell 1, the ID column. Non-numeric text
			// makes Convert throw before anything is deleted.
			string sql="delete  from AD_TreeItem where  id="+Convert.ToInt32(e.Item.Cells[1].Text);
			OleDbHelper.ExecuteNonQuery(Db.Conn,sql );
			PageDBUtil.PageBackIfLastRow(DataGrid1);
			BindDbGrid();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Rebinding with this index renders the row with the text boxes that UpdateCommand
			// reads.
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			BindDbGrid();
		}
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{	
			// The key comes from DataKeys. Cells 2 to 7 hold one text box each, in header order.
			int k=(int)DataGrid1.DataKeys[e.Item.ItemIndex];
			string fname=((TextBox)e.Item.Cells[2].Controls[0]).Text;
			string tname=((TextBox)e.Item.Cells[3].Controls[0]).Text;
			string flabel=((TextBox)e.Item.Cells[5].Controls[0]).Text;
			string fvalue=((TextBox)e.Item.Cells[6].Controls[0]).Text;
			string ct=((TextBox)e.Item.Cells[7].Controls[0]).Text;
			// The order value is parsed before any SQL is built, so non-numeric text throws and
			// nothing is written.
			int odr=Convert.ToInt32(((TextBox)e.Item.Cells[4].Controls[0]).Text);
			
			// Single quotes are doubled inside each literal, so the text a'b is sent as 'a''b'.
			// The ColumnType text is stored in column ula.
			string sql="UPDATE AD_TreeItem SET name = '"+fname.Replace("'","''")+"', ";
			sql=sql+"odr ="+odr+",";
			sql=sql+"tname ='"+tname.Replace("'","''")+"',";
			sql=sql+"flabel ='"+flabel.Replace("'","''")+"',";
			sql=sql+"fvalue ='"+fvalue.Replace("'","''")+"',";
			sql=sql+"ula ='"+ct.Replace("'","''")+"'";
			sql=sql+"where id = "+k;
			OleDbHelper.ExecuteNonQuery(Db.Conn,sql);
			// The row leaves edit mode and is rebound to show the stored values.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();        
		}
	
    private void btHelp_Click(object sender, ImageClickEventArgs e)
    {
      string gotoUrl = "";
      // The script block is written straight into the response, so the browser opens the help page
      // in a new 700×400 window.
      gotoUrl = "<Script language=javascript>";
      gotoUrl += " window.open('../help/help.aspx?id=图表设置','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
      gotoUrl += "</script>";
      Response.Write(gotoUrl);
    }
    protected void btnBackAdmin_Click(object sender, EventArgs e)
    {
      Response.Redirect("../admin/admin.aspx");
    }
	}
}
