/*
 * Shows login log records from Log_LogLogin in a paged DataGrid that can be filtered by a keyword,
 * with localized button and label text. On the first request it binds the grid, builds the
 * page-number dropdown from the grid's page count, then loads the label texts. Search resets to
 * the first page, rebinds and rebuilds the page list. Grid paging and the page dropdown only set
 * CurrentPageIndex and rebind. Session must hold "Langs" and "PageSize" before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinLib;

using System.Data.SqlClient;

using System.Data.OleDb;
namespace VelsaTor.Admin
{
    public class ViewLogin : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TextBox1;

        protected System.Web.UI.WebControls.Button Btsearch;
        protected System.Web.UI.WebControls.Button Btpage;
        protected System.Web.UI.WebControls.Button btnBackAdmin;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.DropDownList Tbpage;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Lgrid;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Only the first request binds here; on postbacks the search and paging handlers
            // rebind instead.
            if (!IsPostBack)
            {
                BindDbGrid();
                // Must follow BindDbGrid, because DataGrid1.PageCount is only known after
                // DataBind.
                Tbpagelist();
                InitLang();
            }

        }

        private void InitLang()
        {
            // Each label lookup below reads from this session dictionary.
            Dictionary<string, string> keyValues = (Dictionary<string, string>)Session["Langs"];

            Label1.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch", keyValues);
            Btsearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch", keyValues);
            // The Back button text joins two separate lookups.
            btnBackAdmin.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", keyValues) + CrmWinWebLib.Constants.Langs.GetLang("controlpanel", keyValues);

        }
        private void BindDbGrid()
        {

            string sql = "select * from Log_LogLogin ";
            // With no keyword, every row is returned.
            if (this.TextBox1.Text != "")
            {
                // Single quotes are doubled, e.g. O'Brien becomes O''Brien, so the keyword stays
                // inside the SQL string literal.
                string keyword = TextBox1.Text.Replace("'", "''");
                // The keyword is matched as a substring against Logger, LogTime or IP, and any one
                // match keeps the row.
                sql = sql + " where Logger like '%" + keyword + "%' or LogTime like '%" + keyword + "%' or IP like '%" + keyword + "%'  ";
            }

            sql = sql + " order by Wsdn_TalbeTra_Id desc";
            DataSet ds = new DataSet();

            ds = CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn, sql);

            // Read on every bind, and Convert.ToInt32 throws if the value is not an integer.
            int pagesize = Convert.ToInt32(Session["PageSize"].ToString());
            DataGrid1.PageSize = pagesize;
            DataGrid1.DataSource = ds.Tables[0].DefaultView;
            DataGrid1.DataBind();
            // For 45 rows at 20 per page this shows "All:45 .20Records/Page".
            this.Lgrid.Text = "All:" + ds.Tables[0].Rows.Count.ToString()  + " ." + DataGrid1.PageSize.ToString() + "Records/Page";
           
        }



        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // The index is set before rebinding so DataBind renders the requested page.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindDbGrid();
        }

        private void Btsearch_Click(object sender, System.EventArgs e)
        {
            // Starts again at page 0, since a narrower filter may leave fewer pages than the
            // current index.
            DataGrid1.CurrentPageIndex = 0;
            this.BindDbGrid();
            Tbpagelist();
        }

        private void Btpage_Click(object sender, System.EventArgs e)
        {
            // Dropdown entries are 1-based and the grid index is 0-based, so "3" becomes index 2.
            DataGrid1.CurrentPageIndex = Convert.ToInt32(Tbpage.SelectedItem.Text) - 1;
            BindDbGrid();
        }

        private void Tbpagelist()
        {
            Tbpage.Items.Clear();
            // Runs from 1 to PageCount inclusive, so a PageCount of 3 adds "1", "2" and "3".
            for (int i = 1; i < DataGrid1.PageCount + 1; i++)
                Tbpage.Items.Add(i.ToString());
        }

        protected void Btpage_Click1(object sender, EventArgs e)
        {
        }
        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            // The redirect path is relative to this page.
            Response.Redirect("../admin/admin.aspx");
        }
}
}
