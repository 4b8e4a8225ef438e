/*
 * Lists the AD_Application table in a paged grid for admins only, with localized headers, a
 * jump-to-page list, Excel export and import, and row deletion. ShowGrid loads the table through
 * PageDBUtil.ShowGrid and keeps it in ViewState["dt"], which both export handlers read. Paging,
 * import and delete each call ShowGrid again to rebind. Tbpagelist reads GridView1.PageCount, so
 * it has to run after ShowGrid. Session must hold Langs, a numeric PageSize and a PagerButtons
 * value, or these methods throw.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using InfoPath.Reports;
using Doddle.Importing;
namespace InfoPath.Admin
{
    public partial class Application : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            //权限控制
            Entity.Employee emp = Session["Employee"] as Entity.Employee;
            // A missing session employee or a non-admin is sent home, and the default
            // Response.Redirect ends the response, so the code below does not run for them.
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            // Labels, grid and page list are built only on the first request; later postbacks keep
            // them through view state or rebuild them in the handlers.
            if (!this.IsPostBack)
            {
                InitLang();
                ShowGrid();
                // This runs after ShowGrid because it needs the page count of the bound grid.
                Tbpagelist();
                // The import panel stays hidden until btnExcelImp toggles it on.
                Panel1.Visible = false;
            }


        }
        private void Tbpagelist()
        {
            Tbpage.Items.Clear();
            // Adds one entry per page, numbered from 1. For example, a PageCount of 3 gives "1",
            // "2" and "3". A grid with no pages leaves the list empty.
            for (int i = 1; i < GridView1.PageCount + 1; i++)
            {
                Tbpage.Items.Add(i.ToString());
            }
        }
        private void ShowGrid()//初始化例表 只显示数据
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            // Headers are set by column index, so columns 0 to 5 in the markup must stay in this
            // order.
            GridView1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ApplicationID", lang);
            GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ApplicationName", lang);
            GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Description", lang);
            GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("CreateDate", lang);
            GridView1.Columns[4].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Edit", lang);
            GridView1.Columns[5].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Delete", lang);

            DataTable dt = CrmWinWebLib.DAO.PageDBUtil.ShowGrid(GridView1, "AD_Application", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
            // The export handlers read this copy, so an export reflects the data from the most
            // recent ShowGrid call.
            ViewState["dt"] = dt;
            // The summary shows the row count of dt next to the grid's row count for the current
            // page, and links to the page where the page size is set.
            Lgrid.Text = CrmWinWebLib.Constants.Langs.GetLang("Sum", lang) + dt.Rows.Count + CrmWinWebLib.Constants.Langs.GetLang("pageinfo", lang) + this.GridView1.Rows.Count + "; <A HREF=../Inside/UserConfig.aspx>" + CrmWinWebLib.Constants.Langs.GetLang("pageinfo1", lang) + "</A>" + Session["PageSize"].ToString() + CrmWinWebLib.Constants.Langs.GetLang("pageinfo2", lang);
        }

        #region InitLang
        private void InitLang()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            lbSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch", lang);
            btnSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch", lang);
            btnBackAdmin.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", lang) + CrmWinWebLib.Constants.Langs.GetLang("controlpanel", lang);
            titApplication.Text = CrmWinWebLib.Constants.Langs.GetLang("titApplication", lang);
            dscApplication.Text = CrmWinWebLib.Constants.Langs.GetLang("dscApplication", lang);
            btnaddApplication.Text = CrmWinWebLib.Constants.Langs.GetLang("addApplication", lang);
            btnExcelExp.Text = CrmWinWebLib.Constants.Langs.GetLang("export", lang) + "Excel";
            btnExcelImp.Text = CrmWinWebLib.Constants.Langs.GetLang("import", lang) + "Excel";
            
        }
        #endregion
        protected void btnaddApplication_Click(object sender, EventArgs e)
        {
            Response.Redirect("ApplicationAdd.aspx?mode=add");
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index is set before rebinding so that ShowGrid binds the requested page.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        
        protected void btnExcelExp_Click(object sender, EventArgs e)
        {
            string filename = "Application.xls";
            // The file is written first, then the browser goes to the export page, which is given
            // the return URL and the file name.
            ExcelExp.Export((DataTable)ViewState["dt"], GridView1, filename, this.Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=应用程序");

        }


        protected void btnExcelImp_Click(object sender, EventArgs e)
        {
            // Each click flips the panel's visibility and points the template link at the sample
            // sheet.
            Panel1.Visible = !Panel1.Visible;
            ExcelImport1.HyperLinkUrl = "../ExcelInput/应用程序.xls";
            
        }

        protected void FinishImport_Click(object sender, EventArgs e)
        {
            // The stream is null when nothing was uploaded. In that case nothing is imported, but
            // the grid is still refreshed.
            Stream stream = this.ExcelImport1.ExcleUploadInputStream;
            if (stream != null)
            {
                Spreadsheet spreadsheet = new Spreadsheet(stream);
                List<InfoPath.Entity.Application> list = new List<InfoPath.Entity.Application>();
                IImportDestination dest = new ImportableCollection<InfoPath.Entity.Application>(list);
                Importer importer = new Importer();
                // The importer fills list through the ImportableCollection wrapper. Add then runs
                // on each entity in order, so if one fails, the rows before it remain added.
                importer.Import(spreadsheet, dest);
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Add();
                }
            }
            ShowGrid();
        }

        protected void btnExcelExp0_Click(object sender, EventArgs e)
        {
            string filename = "ApplicationImportable.xls";
            // This uses the overload without the GridView and a different file name, which gives a
            // sheet in the layout the importer expects.
            ExcelExp.Export((DataTable)ViewState["dt"], filename, this.Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=应用程序");

        }

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }
        protected void Tbpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dropdown text is 1-based and PageIndex is 0-based, so choosing "3" sets index 2.
            GridView1.PageIndex = Convert.ToInt32(Tbpage.SelectedItem.Text)-1;
            ShowGrid();
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The record is identified by the first DataKeys value of the clicked row. Single
            // quotes in it are doubled to fit inside the quoted literal.
            string strdel = "delete  from Ad_Application where ApplicationID='" + GridView1.DataKeys[e.RowIndex][0].ToString().Replace("'", "''") + "'";
            CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, strdel);
            // Rebinding removes the deleted row from the grid and refreshes ViewState["dt"].
            this.ShowGrid();

        }
    }
    
}
