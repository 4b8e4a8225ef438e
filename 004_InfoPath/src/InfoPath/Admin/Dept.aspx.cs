/*
 * Lists departments from the AD_Dept table in a paged, localized grid for administrators. From
 * this page they can add, delete, export to Excel and import from Excel. Page_Load redirects
 * anyone whose session Employee is missing or not an admin. On first load it sets control text
 * through InitLang and fills the grid through ShowGrid. ShowGrid also saves the ordered column
 * keys in ViewState["dt"], and the export handler reads them on a later postback. Import, delete
 * and paging each end by calling ShowGrid, so the grid shows the change.
 */
using System;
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

namespace InfoPath.Admin
{
    public class Dept : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label lbSearch;
        protected TextBox tbxSearch;
        protected Button btnSearch;
        protected Button btnaddDept;
        protected Button btnExcelExp;
        protected Button btnExcelImp;
        protected Button btnBackAdmin;
        protected Panel Panel1;
        /// <summary>
        /// Upload control that supplies the spreadsheet stream read by FinishImport_Click and shows
        /// the template link set by btnExcelImp_Click.
        /// </summary>
        protected InfoPath.Include.ExcelImport ExcelImport1;
        protected Button FinishImport;
        protected Label titDept;
        protected Label dscDept;
        protected GridView GridView1;

        /// <summary>
        /// 初始化本页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session must hold an Employee. A missing or non-admin one is redirected, and
            // Response.Redirect ends the request, so nothing below runs for them.
            Employee Emp = Session["Employee"] as Employee;
            //是否是系统管理员 --如果不是返回首页
            if (Emp == null || !Emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            // Text and grid are built only on the first request. On postbacks the controls keep
            // their state through ViewState, and the handlers that change data rebind the grid
            // themselves.
            if (!IsPostBack)
            {
               
                //初始化语言
                InitLang();
                //连接数据库 并且在grid上显示
                ShowGrid();
                // The import panel starts hidden and is shown or hidden by btnExcelImp_Click.
                Panel1.Visible = false;
            }
        }
        /// <summary>
        /// 表格显示
        /// </summary>
        private void ShowGrid()
        {
            //将参数显示在表格中
            List<string> headers = new List<string>();
            // Langs maps keys to display text for the user's language. Langs, PageSize and
            // PagerButtons must already be in the session, or the cast and the ToString call below
            // throw.
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            // Columns 0 to 6 follow the markup's column order, and headers gets the same keys in
            // the same order so the export can match them. Edit and Delete, at 7 and 8, are left
            // out of headers because they carry no data.
            GridView1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("DeptID", Langs);
            headers.Add("DeptID");
            GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("DeptName", Langs);
            headers.Add("DeptName");
            GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Description", Langs);
            headers.Add("Description");
            GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("CreateDate", Langs);
            headers.Add("CreateDate");
            GridView1.Columns[4].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("CorpID", Langs);
            headers.Add("CorpID");
            GridView1.Columns[5].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("BranchID1", Langs);
            headers.Add("BranchID1");
            GridView1.Columns[6].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("DeptFatherID", Langs);
            headers.Add("DeptFatherID");
            GridView1.Columns[7].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Edit", Langs);
            GridView1.Columns[8].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Delete", Langs);
            // Binds one page of AD_Dept using the session page size and pager style. When paging,
            // GridView1.PageIndex is set before this call.
            PageDBUtil.ShowGrid(GridView1, "AD_Dept",
                                                           Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
            // Kept for btnExcelExp_Click, which runs on a later postback and reads this list back
            // from ViewState.
            ViewState["dt"] = headers;

        }
        /// <summary>
        /// 翻页控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index must be set before rebinding, because ShowGrid binds using the grid's
            // current page.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        /// <summary>
        /// 初始化语言 加载所有的字段对应的语言
        /// </summary>
        private void InitLang()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            lbSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch", Langs);
            btnSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch", Langs);
            titDept.Text = CrmWinWebLib.Constants.Langs.GetLang("titDept", Langs);
            dscDept.Text = CrmWinWebLib.Constants.Langs.GetLang("dscDept", Langs);

            btnaddDept.Text = CrmWinWebLib.Constants.Langs.GetLang("addDept", Langs);
            // Export and import button text is the localized verb followed by the literal word
            // Excel.
            btnExcelExp.Text = CrmWinWebLib.Constants.Langs.GetLang("export", Langs) + "Excel";
            btnExcelImp.Text = CrmWinWebLib.Constants.Langs.GetLang("import", Langs) + "Excel";
            btnBackAdmin.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Langs) + CrmWinWebLib.Constants.Langs.GetLang("controlpanel", Langs);
        }
        /// <summary>
        /// 添加部门按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnaddDept_Click(object sender, EventArgs e)
        {
            // mode=add tells DeptAdd.aspx to open in create mode.
            Response.Redirect("DeptAdd.aspx?mode=add");
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcelImp_Click(object sender, EventArgs e)
        {
           // Each click flips the panel, so a second click hides it again.
           Panel1.Visible=!Panel1.Visible;
            ExcelImport1.HyperLinkUrl="../ExcelInput/部门.xls";
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcelExp_Click(object sender, EventArgs e)
        {
            string filename = "Dept.xls";
            // Writes the grid data to Dept.xls, matching columns by the keys ShowGrid saved. The
            // redirect then passes the file name and the current RawUrl to ExcelExport.aspx.
            InfoPath.Reports.ExcelExp.Export(GridView1, (List<string>)ViewState["dt"], filename, Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + Page.Request.RawUrl + "&filename=" + filename + "&displayName=" + "部门");
            
        }
        /// <summary>
        /// Excel导入完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FinishImport_Click(object sender, EventArgs e)
        {
            // The Doddle importer maps the uploaded sheet's rows into new Dept entities gathered
            // in list, and each entity is then saved.
            Stream strm = ExcelImport1.ExcleUploadInputStream;
            Spreadsheet Deptsheet = new Spreadsheet(strm);
            List<InfoPath.Entity.Dept> list = new List<InfoPath.Entity.Dept>();
            // ImportableCollection wraps list, so every row the importer reads lands in it.
            IImportDestination dest = new ImportableCollection<InfoPath.Entity.Dept>(list);
            Importer import = new Importer();
            import.Import(Deptsheet, dest);
            for (int i = 0; i < list.Count; i++)
            {
                // Each imported department is saved by its own Add call, in sheet order.
                list[i].Add();
            }
            // Rebinds so the new departments appear.
            ShowGrid();       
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

     /// <summary>
        /// 删除部门按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The clicked row's first data key is its DeptID. Each single quote is doubled, so a
            // value like O'Neil becomes O''Neil and stays inside the SQL string literal.
            string sql = "delete  from Ad_Dept where DeptID='" + GridView1.DataKeys[e.RowIndex].Values[0].ToString().Replace("'", "''") + "'";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
            // Rebinds so the deleted row disappears.
            ShowGrid();

        }
    }
}
