/*
 * Lists corporations from AD_Corporation in a paged grid for administrators, with a name search,
 * Excel export, bulk import from an uploaded spreadsheet and row deletion. ShowGrid is the one
 * refresh path: paging, searching, importing and deleting all call it, and each call stores the
 * table it produced in ViewState["dt"]. Export reads that stored table, so it writes the rows last
 * shown, filtered or not. The import panel starts hidden and its button toggles it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using System.Data;
using CrmWinWebLib.DAO;
using JS = CrmWinWebLib.JS;
using Constants = CrmWinWebLib.Constants;
using Doddle.Importing;
using System.IO;

namespace InfoPath.Admin
{

    public class Corporation : System.Web.UI.Page
    {
        #region ui
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label lbSearch;
        protected TextBox tbxSearch;
        protected Button btnSearch;
        protected Button btnaddCorporation;
        protected Button btnExcelExp;
        protected Button btnExcelImp;
        protected Button btnBackAdmin;
        protected Panel Panel1;
        protected InfoPath.Include.ExcelImport ExcelImport1;
        protected Button FinishImport;
        protected Label titCorporation;
        protected Label dscCorporation;
        protected GridView GridView1;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            #region authority
            // Non-admins and requests without a session employee are sent to the inside home page
            // before anything is loaded.
            InfoPath.Entity.Employee emp = Session["Employee"] as InfoPath.Entity.Employee;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            #endregion
            if (!IsPostBack)
            {
                InitLang();
                ShowGrid();
                
                // The import panel stays hidden until btnExcelImp_Click toggles it on.
                Panel1.Visible = false;

            }
        }

        /// <summary>
        /// 填充Grid
        /// </summary>
        private void ShowGrid()
        {

            // Column headers are set on every call, so indexes 0 to 5 must match the grid's column
            // order.
            Dictionary<String, String> Lang = (Dictionary<String, String>)Session["Langs"];

            GridView1.Columns[0].HeaderText = Constants.Langs.GetLang("CorpID", Lang);
            GridView1.Columns[1].HeaderText = Constants.Langs.GetLang("CorporationName", Lang);
            GridView1.Columns[2].HeaderText = Constants.Langs.GetLang("Description", Lang);
            GridView1.Columns[3].HeaderText = Constants.Langs.GetLang("CreateDate", Lang);
            GridView1.Columns[4].HeaderText = Constants.Langs.GetLang("Edit", Lang);
            GridView1.Columns[5].HeaderText = Constants.Langs.GetLang("Delete", Lang);
            // PageSize and PagerButtons must already be in session; PageSize is converted from its
            // string form.
            DataTable dt = PageDBUtil.ShowGrid(GridView1, "AD_Corporation", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
            // Filtering runs only when the search box has text and the table has rows; otherwise
            // the table is stored unfiltered.
            if (tbxSearch.Text.Trim() != "" && dt.Rows.Count > 0)
            {
                //按企业名称查询：名称中没有查询文字的行不列出
                foreach (DataRow row in dt.Select())
                {
                    // The loop runs over dt.Select(), a separate array of rows, so rows can be
                    // marked deleted without changing the collection being looped over. The match
                    // ignores case: searching abc keeps ABC Ltd and drops XYZ Co.
                    if (row["CorporationName"].ToString().IndexOf(tbxSearch.Text.Trim(), StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        row.Delete();
                    }
                }
                // AcceptChanges removes the rows marked deleted, so the table bound next holds
                // only matches.
                dt.AcceptChanges();
                // A copy is stored for export, and the no-records text appears in the grid when
                // nothing matched.
                ViewState["dt"] = dt.Copy();
                GridView1.DataSource = dt;
                GridView1.DataBind();
                PageDBUtil.BuildNoRecords(GridView1, dt, "没有符合条件的内容，请重新查询。");
                return;
            }
            ViewState["dt"] = dt;
        }

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before ShowGrid, so the refresh shows the requested page;
            // the search text still in the box keeps filtering it.
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }



        /// <summary>
        /// 绑定国际化语言
        /// </summary>
        private void InitLang()
        {
            Dictionary<String, String> Lang = (Dictionary<String, String>)Session["Langs"];
            lbSearch.Text = Constants.Langs.GetLang("lbSearch", Lang);
            btnSearch.Text = Constants.Langs.GetLang("btnSearch", Lang);
            titCorporation.Text = Constants.Langs.GetLang("titCorporation", Lang);
            dscCorporation.Text = Constants.Langs.GetLang("dscCorporation", Lang);
            btnaddCorporation.Text = Constants.Langs.GetLang("addCorporation", Lang);
            btnExcelExp.Text = Constants.Langs.GetLang("export", Lang) + "Excel";
            btnExcelImp.Text = Constants.Langs.GetLang("import", Lang) + "Excel";
            btnBackAdmin.Text = Constants.Langs.GetLang("Back", Lang) + Constants.Langs.GetLang("controlpanel", Lang); ;
        }



        /// <summary>
        /// 添加企业结构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnaddCorporation_Click(object sender, EventArgs e)
        {
            // Opens the corporation edit page in add mode.
            Response.Redirect("CorporationAdd.aspx?mode=add");
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            ShowGrid();
        }

        protected void btnExcelImp_Click(object sender, EventArgs e)
        {
            // Each click shows or hides the import panel and points its template link at the
            // sample spreadsheet.
            Panel1.Visible = !Panel1.Visible;
            ExcelImport1.HyperLinkUrl = "../ExcelInput/企业、总公司.xls";
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExcelExp_Click(object sender, EventArgs e)
        {
            string path = "Corporation.xls";
            // Uses the table ShowGrid last stored, then redirects to the download page, passing
            // the current URL as the return address along with the file name and a display name.
            DataTable dt = (DataTable)ViewState["dt"];
            InfoPath.Reports.ExcelExp.Export(dt, GridView1, path, this.Page);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + path + "&displayName=企业");
        }

        /// <summary>
        /// 批量导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FinishImport_Click(object sender, EventArgs e)
        {
            // The Doddle importer fills corp from the uploaded spreadsheet before any database
            // write.
            Stream stream = ExcelImport1.ExcleUploadInputStream;
            //创建列表匹配电子表格
            var spreadsheet = new Spreadsheet(stream);

            //创建列表装载数据
            List<InfoPath.Entity.Corporation> corp = new List<InfoPath.Entity.Corporation>();

            //创建Importer对象.
            IImportDestination list = new ImportableCollection<InfoPath.Entity.Corporation>(corp);
            var importer = new Importer();
            importer.Import(spreadsheet, list);

            // Entities are added one at a time, so if an Add throws, the earlier entities have
            // already been added.
            for (int i = 0; i < corp.Count; i++)
            {
                corp[i].Add();
            }
            //Gridview is RePaint
            ShowGrid();


        }

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The first data key of the clicked row is used as the CorporationID, and single
            // quotes in it are doubled so it stays inside the SQL string literal; for example,
            // O'Neil becomes O''Neil. The grid is then rebuilt.
            string txtSql = "delete  from Ad_Corporation where CorporationID='" + GridView1.DataKeys[e.RowIndex][0].ToString().Replace("'", "''") + "'";
            OleDbHelper.ExecuteNonQuery(Db.Conn, txtSql);
            ShowGrid();
        }
    }
}
