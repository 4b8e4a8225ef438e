/*
 * Code-behind for a page that shows the records of the TalbeTra_ChartStatic table in a paged grid
 * with translated headers and labels. It links to ChartTools.aspx for adding a chart. Admins can
 * also invert the row checkboxes and delete the checked rows. Before the page is used, the session
 * must hold "Employee", "Langs", "PageSize" and "PagerButtons". Page_Load sets up the buttons and
 * texts only on the first request. ShowGrid rebinds the grid after paging and after deletes.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace InfoPath.Chart
{
public class ChartStatic : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected InfoPath.Include.Css Css1;
    protected System.Web.UI.WebControls.Label lbSearch;
    protected System.Web.UI.WebControls.TextBox tbxSearch;
    protected System.Web.UI.WebControls.Button btnSearch;
    protected System.Web.UI.WebControls.Button btnaddApplication;
    protected System.Web.UI.WebControls.Button btnAll;
    protected System.Web.UI.WebControls.Button btnDelAll;
    protected System.Web.UI.WebControls.Label titApplication;
    protected System.Web.UI.WebControls.Label dscApplication;
    protected System.Web.UI.WebControls.GridView GridView1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback the button states and texts set here are restored from view state, so this
        // setup runs once.
        if (!IsPostBack)
        {
            // Registers a confirmation prompt on the bulk-delete button before its click reaches
            // the server.
            CrmWinWebLib.JS.Script.ShowConfirm(btnDelAll, "确认删除？");
            
            btnAll.Enabled = false;
            btnDelAll.Enabled = false;
            // The session must hold an Employee. If it does not, the "as" cast gives null and the
            // IsAdmin check throws.
            InfoPath.Entity.Employee emp =Session["Employee"] as InfoPath.Entity.Employee ;
            // Both bulk buttons start disabled and are turned on only for admins.
            if (emp.IsAdmin)
            {
                btnAll.Enabled = true;
                btnDelAll.Enabled = true;
            }
            InitLang();
            ShowGrid();
        }
    }
    private void ShowGrid()
    {
        Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
        // Headers are set by column position, so the grid markup must keep at least five columns
        // in this order: name, created, user, department, view.
        GridView1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Name",langs);
        GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("CreateDate",langs);
        GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("UserName",langs);
        GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("titDept", langs);
        GridView1.Columns[4].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Watch",langs);

        // PageSize is stored in the session as text and parsed here, which throws if it is missing
        // or not numeric. The result of PageDBUtil.ShowGrid is kept in ViewState under "dt".
        ViewState["dt"] = CrmWinWebLib.DAO.PageDBUtil.ShowGrid(GridView1, "TalbeTra_ChartStatic", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
    }
    private void InitLang()
    {
        Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
        lbSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch",langs);
        btnSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch",langs);

        titApplication.Text = CrmWinWebLib.Constants.Langs.GetLang("titChartStatic",langs);
        dscApplication.Text ="";
        btnaddApplication.Text = CrmWinWebLib.Constants.Langs.GetLang("addChart",langs);
    }
    protected void btnaddApplication_Click(object sender, EventArgs e)
    {
        Response.Redirect("ChartTools.aspx");
    }
    /// <summary>
    /// The new page index has to be set before rebinding; otherwise the grid redraws the old page.
    /// </summary>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        ShowGrid();
    }
    protected void btnAll_Click(object sender, EventArgs e)
    {
        // Each checkbox is flipped, not set. With 2 of 5 rows checked, after a click the other 3
        // are checked and the first 2 are not. Only the rows of the current page are touched.
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox ckb = (CheckBox)GridView1.Rows[i].FindControl("CKB");
            if (ckb != null)
            {
                if (ckb.Checked == false)
                {
                    ckb.Checked = true;
                }
                else
                {
                    ckb.Checked = false;
                }
            }
        }
    }
    protected void btnDelAll_Click(object sender, EventArgs e)
    {
        // Rows and DataKeys share the same index, so DataKeys[i][0] is the first key of the
        // checked row. That key is passed on as the Filename to delete.
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox ckb = (CheckBox)GridView1.Rows[i].FindControl("CKB");
            if (ckb != null)
            {
                if (ckb.Checked == true)
                {
                    Delete(GridView1.DataKeys[i][0].ToString());
                }
            }
        }
        // Rebinds after all deletes so the removed rows leave the grid.
        ShowGrid();
    }
    protected void Delete(string id)
    {
        // Single quotes are doubled so the file name stays inside the SQL string literal. A null
        // id matches an empty Filename.
        string sql = "delete from [TalbeTra_ChartStatic]  where Filename='" + (id ?? "").Replace("'", "''") + "'; ";

        // A return of 0 from ExecuteList is treated as a failed delete, and a message is shown for
        // that row.
        if (CrmWinLib.DataBases.OleDbHelper.ExecuteList(CrmWinWebLib.DAO.Db.Conn, sql) == 0)
            CrmWinWebLib.JS.Script.Show("删除失败！");
    }
}
}
