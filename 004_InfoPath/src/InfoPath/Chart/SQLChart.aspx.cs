/*
 * Lists saved charts from the Report_Chart table in a paged, localized grid for administrators.
 * The page also offers a page-number dropdown, a summary line, Excel export and import, and row
 * delete. Page_Load redirects non-admins, then on first load sets text, binds the grid and fills
 * the dropdown from the resulting page count. ShowGrid keeps the bound DataTable in
 * ViewState["dt"] for the export handlers and rewrites the summary label on every call. Paging,
 * import and delete all end by calling ShowGrid.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using CrmWinWebLib.Constants;
using InfoPath.Entity;
using CrmWinWebLib.DAO;
using CrmWinLib.DataBases;
using Doddle.Importing;
using System.IO;
using Doddle.Reporting;
using System.Data.OleDb;
using System.Web.UI.DataVisualization.Charting;

namespace InfoPath.Chart
{
    public class SQLChart : Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label lbSearch;
        protected TextBox tbxSearch;
        protected Button btnSearch;
        protected Button btnaddApplication;
        protected Button btnBackAdmin;
        protected Panel Panel1;
        protected InfoPath.Include.ExcelImport ExcelImport1;
        protected Button FinishImport;
        protected Label titApplication;
        protected Label dscApplication;
        protected GridView GridView1;
        protected DropDownList Tbpage;
        protected Label Lgrid;

        /// <summary>
        /// 初始化本页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            Employee Emp = Session["Employee"] as Employee;
            //是否是系统管理员 --如果不是返回首页
            if (Emp == null || !Emp.IsAdmin)
            {
                // A missing or non-admin Employee is redirected, and the redirect ends the
                // request.
                Response.Redirect("../Inside/Home.aspx");
            }  
            if (!IsPostBack)
            {
                //初始化语言
                InitLang();
                //连接数据库 并且在grid上显示
                ShowGrid();
                // Runs after ShowGrid so that GridView1.PageCount reflects the bound data.
                Tbpagelist();
                Panel1.Visible = false;
            }
        }
        /// <summary>
        /// Fills the dropdown with the numbers 1 to PageCount. Three pages give items 1, 2 and 3,
        /// and zero pages leave it empty.
        /// </summary>
        private void Tbpagelist()
        {
            Tbpage.Items.Clear();
            for (int i = 1; i < GridView1.PageCount + 1; i++)
            {
                Tbpage.Items.Add(i.ToString());
            }
        }
        /// <summary>
        /// 表格显示
        /// </summary>
        private void ShowGrid()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            // Column indexes follow the markup's column order, with Edit and Delete at 4 and 5.
            GridView1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("chart", Langs);
            GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ColumnType", Langs);
            GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ChartType", Langs);
            GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("CreateDate", Langs);
            GridView1.Columns[4].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Edit", Langs);
            GridView1.Columns[5].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Delete", Langs);
            // The returned DataTable is saved for the export handlers, and its row count is shown
            // as the total below.
            DataTable dt = PageDBUtil.ShowGrid(GridView1, "Report_Chart",
                                                           Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
            ViewState["dt"] = dt;
            // The summary shows the total rows from dt, the rows on this page from GridView1.Rows,
            // a link to UserConfig.aspx and the page size. With 23 rows and page size 10, the
            // second page shows 23 and 10 and the third shows 23 and 3.
            Lgrid.Text = CrmWinWebLib.Constants.Langs.GetLang("Sum", Langs) + dt.Rows.Count + CrmWinWebLib.Constants.Langs.GetLang("pageinfo", Langs) + GridView1.Rows.Count + "; <A HREF=../Inside/UserConfig.aspx>" + CrmWinWebLib.Constants.Langs.GetLang("pageinfo1", Langs) + "</A>" + Session["PageSize"].ToString() + CrmWinWebLib.Constants.Langs.GetLang("pageinfo2", Langs);

        }
        /// <summary>
        /// 初始化语言 加载所有的字段对应的语言
        /// </summary>
        private void InitLang()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            lbSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch", Langs);
            btnSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch", Langs);
            btnBackAdmin.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Langs) + CrmWinWebLib.Constants.Langs.GetLang("controlpanel", Langs);
            // The title is the literal SQL followed by the localized chart text.
            titApplication.Text = "SQL" + CrmWinWebLib.Constants.Langs.GetLang("chart", Langs);
            btnaddApplication.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", Langs) + CrmWinWebLib.Constants.Langs.GetLang("chart", Langs);

        }
        /// <summary>
        /// 添加应用程序按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnaddApplication_Click(object sender, EventArgs e)
        {
            Response.Redirect("SQLChartAdd.aspx?mode=add");
        }
        /// <summary>
        /// 翻页控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Set the page before rebinding, because ShowGrid binds using the grid's current page.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcelExp_Click(object sender, EventArgs e)
        {
            string filename = "Application.xls";
            // Exports the DataTable saved by ShowGrid, together with the grid, to Application.xls.
            // It then passes the file name and the current page address to ExcelExport.aspx.
            InfoPath.Reports.ExcelExp.Export((DataTable)ViewState["dt"], GridView1, filename, Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + Page.Request.RawUrl + "&filename=" + filename + "&displayName=" + "应用程序");
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcelImp_Click(object sender, EventArgs e)
        {
            // Each click flips the import panel and points its link at the template workbook.
            Panel1.Visible = !Panel1.Visible;
            ExcelImport1.HyperLinkUrl = "../ExcelInput/应用程序.xls";

        }

        /// <summary>
        /// Excel导入完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FinishImport_Click(object sender, EventArgs e)
        { 

            // When the control gives no stream, the import is skipped and only the grid is
            // rebound.
            System.IO.Stream strm = ExcelImport1.ExcleUploadInputStream;
            if (strm != null)
            {
                Spreadsheet Sqlsheet = new Spreadsheet(strm);
                List<ReportChart.Model.Report_Chart> list = new List<ReportChart.Model.Report_Chart>();
                // ImportableCollection wraps list, so every row the importer reads lands in it as
                // a Report_Chart.
                IImportDestination dest = new ImportableCollection<ReportChart.Model.Report_Chart>(list);
                Importer import = new Importer();
                import.Import(Sqlsheet, dest);

                for (int i = 0; i < list.Count; i++)
                {
                    // Each imported chart is saved by its own Add call, in sheet order.
                    list[i].Add();
                }

            }

            ShowGrid();

        }
        /// <summary>
        /// 下载导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcelExp0_Click(object sender, EventArgs e)
        {
            string filename = "ApplicationImportable.xls";
            // Same as btnExcelExp_Click, but passes only the DataTable and uses its own file name.
            InfoPath.Reports.ExcelExp.Export((DataTable)ViewState["dt"], filename, Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + Page.Request.RawUrl + "&filename=" + filename + "&displayName=" + "应用程序");
        }
        /// <summary>
        /// 返回管理员首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }
        #region 翻页
        protected void Tbpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dropdown items are page numbers counted from 1, so choosing 3 sets PageIndex 2.
            GridView1.PageIndex = Convert.ToInt32(Tbpage.SelectedItem.Text) - 1;
            ShowGrid();
        }
        #endregion
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The clicked row's first data key is the chart ID. Single quotes are doubled so the
            // value stays inside the SQL string literal.
            string sql = "delete  from Report_Chart where ID='" + GridView1.DataKeys[e.RowIndex].Values[0].ToString().Replace("'", "''") + "'";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
            // Rebinds so the deleted row disappears.
            ShowGrid();

        }

    }
}
