/*
 * Admin page that lists AD_Branch rows in a GridView with localized captions and supports adding,
 * deleting, Excel export and Excel import. Page_Load sends anyone whose session has no Employee,
 * or a non-admin one, to the home page. On the first request it defaults the language, fills the
 * captions from Session["Langs"] and binds the grid. ShowGrid stores the exported field names in
 * ViewState, so export depends on ShowGrid having run in an earlier request. Import parses an
 * uploaded spreadsheet into Branch entities, saves each one and rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.Constants;
using CrmWinLib.DataBases;

namespace InfoPath.Admin
{
    public partial class Branch : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee workflow1 = Session["Employee"] as InfoPath.Entity.Employee;
            if (workflow1 == null || !workflow1.IsAdmin)
            {
                // Response.Redirect(string) ends the response, so nothing below runs for a
                // rejected user.
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {
                if (Session["Lang"] == null)
                {
                    Session["Lang"] = "1";
                }

                InitLang();
                ShowGrid();
                Panel1.Visible = false;
            }
        }

        private void ShowGrid()
        {
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            // Field names follow the column order for columns 0 to 4 only. The Edit and Delete
            // columns get headers but no field name, so the export list has five entries.
            List<string> dt = new List<string>();
            GridView1.Columns[0].HeaderText = Langs.GetLang("BranchID", langs);
            dt.Add("BranchID");
            GridView1.Columns[1].HeaderText = Langs.GetLang("BranchName", langs);
            dt.Add("BranchName");
            GridView1.Columns[2].HeaderText = Langs.GetLang("Description", langs);
            dt.Add("Description");
            GridView1.Columns[3].HeaderText = Langs.GetLang("CreateDate", langs);
            dt.Add("CreateDate");
            GridView1.Columns[4].HeaderText = Langs.GetLang("CorpID", langs);
            dt.Add("CorpID");
            GridView1.Columns[5].HeaderText = Langs.GetLang("Edit", langs);
            GridView1.Columns[6].HeaderText = Langs.GetLang("Delete", langs);
            // ViewState carries the field list across postbacks for btnExcelExp_Click.
            this.ViewState["dt"] = dt;

            // Both Session["PageSize"] and Session["PagerButtons"] must be set; unboxing a null
            // PagerButtons throws.
            CrmWinWebLib.DAO.PageDBUtil.ShowGrid(GridView1, "AD_Branch", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }

        /// <summary>
        /// 初始化所有中英文
        /// </summary>
        private void InitLang()
        {
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            lbSearch.Text = Langs.GetLang("lbSearch", langs);
            btnSearch.Text = Langs.GetLang("btnSearch", langs);
            titBranch.Text = Langs.GetLang("titBranch", langs);
            dscBranch.Text = Langs.GetLang("dscBranch", langs);
            btnaddBranch.Text = Langs.GetLang("addBranch", langs);
            btnExcelExp.Text = Langs.GetLang("export", langs) + "Excel";
            btnExcelImp.Text = Langs.GetLang("import", langs) + "Excel";
            btnBackAdmin.Text = Langs.GetLang("Back", langs) + Langs.GetLang("controlpanel", langs);
        }
        protected void btnaddBranch_Click(object sender, EventArgs e)
        {
            Response.Redirect("BranchAdd.aspx?mode=add");
        }
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            // The grid must be rebound to show the newly selected page.
            ShowGrid();
        }
        protected void btnExcelImp_Click(object sender, EventArgs e)
        {
            // Each click toggles the import panel, and the template link is set on every click.
            Panel1.Visible = !Panel1.Visible;
            ExcelImport1.HyperLinkUrl = "../ExcelInput/公司.xls";
        }

        protected void btnExcelExp_Click(object sender, EventArgs e)
        {
            string filename = "Branch.xls";
            // The export helper receives the grid, the stored field list and the file name. The
            // redirect then passes the return URL, file name and display name to the export page.
            InfoPath.Reports.ExcelExp.Export(GridView1, (List<string>)this.ViewState["dt"], filename, this.Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=公司");
        }

        /// <summary>
        /// 导入选中的 Excel 统计表
        /// </summary>
        protected void FinishImport_Click(object sender, EventArgs e)
        {
            System.IO.Stream excleStream = ExcelImport1.ExcleUploadInputStream;
            Doddle.Importing.IImportSource spreadsheet = new Doddle.Importing.Spreadsheet(excleStream);
            List<InfoPath.Entity.Branch> brancheList = new List<InfoPath.Entity.Branch>();
            Doddle.Importing.IImportDestination destination = new Doddle.Importing.ImportableCollection<InfoPath.Entity.Branch>(brancheList);
            Doddle.Importing.Importer importer = new Doddle.Importing.Importer();
            // The importer fills brancheList with one Branch per spreadsheet row it maps.
            importer.Import(spreadsheet, destination);
            for (int i = 0; i < brancheList.Count; i++)
            {
                // Each entity saves itself. If one Add throws, the earlier rows stay saved and the
                // grid is not rebound.
                brancheList[i].Add();
            }
            ShowGrid();
        }
        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            // The row is identified by the first value of its data key, with single quotes doubled
            // inside the literal.
            string sql = "delete  from Ad_Branch where BranchID='" + GridView1.DataKeys[e.RowIndex][0].ToString().Replace("'", "''") + "'";
            OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, sql);

            ShowGrid();
        }
    }
}
