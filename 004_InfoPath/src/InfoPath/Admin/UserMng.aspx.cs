/*
 * Admin-only user list page that shows the AD_User table in a paged grid and offers adding, bulk
 * deletion, Excel export and import, and report downloads. ShowGrid binds the grid and stores the
 * returned DataTable in ViewState["dt"]; the template export and the report writers read it back
 * on later postbacks. Paging works through the grid's own pager and through the Tbpage drop-down,
 * and both set PageIndex and then call ShowGrid. Deletes and imports are followed by another
 * ShowGrid call, so the grid and its counts reflect the table again.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CrmWinWebLib.DAO;
using System.IO;
using System.Collections.Generic;
using CrmWinWebLib.JS;
using System.Text;
using Doddle.Reporting;
using Doddle.Reporting.Writers;
using Doddle.Importing;
using CrmWinWebLib.Constants;
using InfoPath;
using CrmWinLib.DataBases;
using ExcelImportLib;
namespace InfoPath.Admin
{
    public partial class User : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee eMP = Session["Employee"] as InfoPath.Entity.Employee;
            // Missing sessions and non-admins are redirected, and Response.Redirect(url) ends the
            // response there.
            if (eMP == null || !eMP.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");

            }
            if (!IsPostBack)
            {
                // Registers a confirmation prompt on the bulk delete button.
                Script.ShowConfirm(btnDelAll, "确认删除？");
                InitLang();
                ShowGrid();
                // Tbpagelist runs after ShowGrid because it reads the grid's PageCount.
                Tbpagelist();
                // The import panel starts hidden; btnExcelImp_Click toggles it.
                Panel1.Visible = false;
            }
        }
        #region Grid设置
        /// <summary>
        /// 显示页数列表
        /// </summary>
        private void Tbpagelist()
        {
            Tbpage.Items.Clear();
            // Adds one entry per page, numbered from 1; a PageCount of 3, for example, gives "1",
            // "2" and "3".
            for (int i = 1; i < GridView1.PageCount + 1; i++)
            {
                Tbpage.Items.Add(i.ToString());
            }
        }
        /// <summary>
        /// 显示Grid
        /// </summary>
        private void ShowGrid()
        {
            Dictionary<string, string> dic = (Dictionary<string, string>)Session["Langs"];
            // Headers are set by position, so the grid must keep these eight columns in this
            // order.
            GridView1.Columns[0].HeaderText = Langs.GetLang("UserCode", dic);
            GridView1.Columns[1].HeaderText = Langs.GetLang("UserName", dic);
            GridView1.Columns[2].HeaderText = Langs.GetLang("titDept", dic);
            GridView1.Columns[3].HeaderText = Langs.GetLang("UpLeveler", dic);
            GridView1.Columns[4].HeaderText = Langs.GetLang("Mobile", dic);
            GridView1.Columns[5].HeaderText = Langs.GetLang("Email", dic);
            GridView1.Columns[6].HeaderText = Langs.GetLang("Edit", dic);
            GridView1.Columns[7].HeaderText = Langs.GetLang("Delete", dic);
            // Passes the grid, the table name and the session's page size and pager style to
            // PageDBUtil.ShowGrid, so both session values must be set. The returned table is
            // cached in view state for the exports and reports.
            DataTable dt = PageDBUtil.ShowGrid(GridView1, "AD_User", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
            this.ViewState["dt"] = dt;
            // The summary puts dt.Rows.Count next to the row count of the current grid page and
            // adds a link to the page-size settings.
            Lgrid.Text = Langs.GetLang("Sum", dic) + dt.Rows.Count.ToString() + Langs.GetLang("pageinfo", dic) + GridView1.Rows.Count.ToString() + "; <A HREF=../Inside/UserConfig.aspx>" +
                Langs.GetLang("pageinfo1", dic) + "</A>" + Session["PageSize"].ToString() + Langs.GetLang("pageinfo2", dic);
        }
        /// <summary>
        /// 字体化
        /// </summary>
        private void InitLang()
        {
            Dictionary<string, string> dic = (Dictionary<string, string>)Session["Langs"];
            lbSearch.Text = Langs.GetLang("lbSearch", dic);
            btnSearch.Text = Langs.GetLang("btnSearch", dic);
            titUser.Text = Langs.GetLang("titUser", dic);
            dscUser.Text = Langs.GetLang("dscUser", dic);
            btnaddUser.Text = Langs.GetLang("addUser", dic);
            btnExcelExp.Text = Langs.GetLang("export", dic) + "Excel";
            btnExcelImp.Text = Langs.GetLang("import", dic) + "Excel";
            btnBackAdmin.Text = Langs.GetLang("Back", dic) + Langs.GetLang("controlpanel", dic);

        }
        #endregion
        /// <summary>
        /// 用户添加
        /// </summary>
        protected void btnaddUser_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserAdd.aspx?mode=add");
        }

        #region 事件

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index is set and the grid is then rebound, because a page change does not
            // rebind by itself.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
       



        protected void btnExcelExp_Click(object sender, EventArgs e)
        {

            List<string> headers = new List<string>();
            // Collects the DataField of each visible BoundField that has a header, so hidden
            // columns, columns without a header and columns of other types are left out.
            for (int i = 0; i < GridView1.Columns.Count; i++)
            {
                if (GridView1.Columns[i].Visible && GridView1.Columns[i].HeaderText != "" && GridView1.Columns[i] is BoundField)
                {
                    headers.Add((GridView1.Columns[i] as BoundField).DataField);
                }

            }
            string filename = "User.xls";
            InfoPath.Reports.ExcelExp.Export(GridView1, headers, filename, this.Page, 0);
            // Once the file is written, the browser goes to the shared export page with the
            // current URL and the file name.
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=User");
        }
        /// <summary>
        /// 导入
        /// </summary>
        protected void btnExcelImp_Click(object sender, EventArgs e)
        {
            // Each click flips the panel between shown and hidden.
            Panel1.Visible = !Panel1.Visible;
            ExcelImport1.HyperLinkUrl = "#";
        }

        protected void FinishImport_Click(object sender, EventArgs e)
        {
            // Without an uploaded stream nothing is imported, but the grid is still refreshed.
            Stream excelStream = ExcelImport1.ExcleUploadInputStream;

            if (excelStream != null)
            {
                Spreadsheet document = new Doddle.Importing.Spreadsheet(excelStream);
                List<InfoPath.Entity.Employee> emps = new List<InfoPath.Entity.Employee>();
                // The Importer fills targetList, which wraps emps; each employee in emps is then
                // saved with its own Add call.
                ImportableCollection<InfoPath.Entity.Employee> targetList = new ImportableCollection<InfoPath.Entity.Employee>(emps);
                Importer importer = new Importer();
                importer.Import(document, targetList);
                for (int i = 0; i < emps.Count; i++)
                {
                    emps[i].Add();
                }
            }
            ShowGrid();
        }
        protected void btnExcelExp0_Click(object sender, EventArgs e)
        {
            string filename = "UserImportable.xls";
            // Exports the DataTable cached by the last ShowGrid rather than the grid itself.
            InfoPath.Reports.ExcelExp.Export((DataTable)this.ViewState["dt"], filename, this.Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=应用程序");
        }

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        protected void Tbpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Drop-down entries are 1-based page numbers while PageIndex is 0-based, so entry "2"
            // selects index 1.
            GridView1.PageIndex = Convert.ToInt32(Tbpage.SelectedItem.Text) - 1;
            ShowGrid();
        }

        protected void btnAll_Click(object sender, EventArgs e)
        {
            // Inverts each check box on the current page: checked rows become unchecked and the
            // others become checked.
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                CheckBox ckb = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (ckb != null)
                {
                    if (!ckb.Checked)
                    {
                        ckb.Checked = true;
                    }
                    else { ckb.Checked = false; }
                }
            }
        }

        protected void btnDelAll_Click(object sender, EventArgs e)
        {
            // Deletes every checked row on the current page, identified by that row's first data
            // key, then rebinds once after all the deletes.
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                CheckBox ckb = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (ckb != null)
                {
                    if (ckb.Checked)
                    {
                        Delete(GridView1.DataKeys[i][0].ToString());
                    }
                }
            }
            ShowGrid();
        }

        protected void Delete(string id)
        {

            // Deletes by UserName with each single quote in the value doubled. When zero rows are
            // affected, a failure message is shown.
            string sql = "delete  from Ad_user where UserName='" + id.Replace("'", "''") + "' ";
            if (OleDbHelper.ExecuteNonQuery(Db.Conn, sql) == 0)
                Script.Show("删除失败！");
        }

        protected void ddlReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 does nothing. Indexes 1, 2 and 3 each write the cached table through a
            // report writer to a fixed file in this folder and then send the browser to that file.
            if (ddlReport.SelectedIndex == 1)
            {
                // The writer uses UTF-8 with append set to false, so each run replaces the
                // previous file, and Close flushes it before the redirect.
                StreamWriter stream = new StreamWriter(this.Page.Server.MapPath("ExcelReport.xls"), false, Encoding.UTF8);
                var source = ReportBuilder.ToReportSource((DataTable)this.ViewState["dt"]);
                Report report = new Report(source);
                var writer = new ExcelReportWriter();
                writer.WriteReport(report, stream);
                stream.Close();
                Response.Redirect("ExcelReport.xls");
            }
            else if (ddlReport.SelectedIndex == 2)
            {
                StreamWriter stream = new StreamWriter(this.Page.Server.MapPath("WordReport.doc"), false, Encoding.UTF8);
                var source = ReportBuilder.ToReportSource((DataTable)this.ViewState["dt"]);
                Report report = new Report(source);
                var writer = new ExcelReportWriter();
                writer.WriteReport(report, stream);
                stream.Close();
                Response.Redirect("WordReport.doc");
            }
            else if (ddlReport.SelectedIndex == 3)
            {
                StreamWriter stream = new StreamWriter(this.Page.Server.MapPath("htmlReport.html"), false, Encoding.UTF8);
                var source = ReportBuilder.ToReportSource((DataTable)this.ViewState["dt"]);
                Report report = new Report(source);
                var writer = new HtmlReportWriter();
                writer.WriteReport(report, stream);
                stream.Close();
                Response.Redirect("htmlReport.html");
            }
        }
        #endregion
    }
}
