namespace InfoPath.Inside
{
    using CrmWinLib.DataBases;
    using CrmWinWebLib.Constants;
    using CrmWinWebLib.DAO;
    using CrmWinWebLib.JS;
    using InfoPath.Entity;
    using InfoPath.Include;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class TreeItem : Page
    {
        protected Button btnaddTreeItem;
        protected Button btnAll;
        protected Button btnBackAdmin;
        protected Button btnDelAll;
        protected Button btnSearch;
        protected Css Css1;
        protected Label lbSearch;
        protected Label titTreeItem;
        protected Label dscTreeItem;
        protected TextBox tbxSearch;
        protected GridView GridView1;
        protected HtmlForm form1;

        protected void btnaddTreeItem_Click(object sender, EventArgs e)
        {
            Response.Redirect("TreeItemEdit.aspx?mode=add");
        }

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        protected void btnDelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.GridView1.Rows.Count; i++)
            {
                CheckBox box = (CheckBox)this.GridView1.Rows[i].FindControl("CKB");
                if ((box != null) && box.Checked)
                {
                    this.Delete(Convert.ToInt32(this.GridView1.Rows[i].Cells[1].Text));
                }
            }
            this.ShowGrid();
        }

        protected void btnAll_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow row in this.GridView1.Rows)
            {
                ((CheckBox)row.Cells[0].FindControl("CKB")).Checked = true;
            }
        }

        protected void Delete(int id)
        {
            string cmdText = "delete from [AD_TreeItem]  where id=" + id + " ";
            if (OleDbHelper.ExecuteNonQuery(Db.Conn, cmdText) == 0)
            {
                Script.Show("删除失败！");
            }
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.GridView1.PageIndex = e.NewPageIndex;
            this.ShowGrid();
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // 分页行只有一个单元格，下面按列号取单元格只对数据行成立
            if (e.Row.RowType != DataControlRowType.DataRow) return;
            string colstring = e.Row.Cells[6].Text;
            string str2 = e.Row.Cells[1].Text;
            string str3 = e.Row.Cells[2].Text;
            string str4 = e.Row.Cells[3].Text;
            if ((colstring == "100") || (colstring == "0"))
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink child = new HyperLink();
                child.Text = "ROOT";
                child.ForeColor = Color.Tan;
                child.NavigateUrl = "TreeItemEdit.aspx?mode=edit&id=" + str2;
                e.Row.Cells[8].Controls.Add(child);
            }
            if (colstring == "0")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link2 = new HyperLink();
                link2.Text = "URL";
                link2.ForeColor = Color.Green;
                link2.NavigateUrl = "TreeItemEdit.aspx?mode=edit&id=" + str2;
                e.Row.Cells[8].Controls.Add(link2);
            }
            if (colstring == "11")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link3 = new HyperLink();
                link3.Text = Langs.GetLang("titFormTemplete", (Dictionary<string, string>)base.Session["Langs"]);
                link3.ForeColor = Color.Black;
                string str5 = PageDBUtil.GetNameByID(str4, "FormName", "FormID", "FormTemplete").ToString();
                link3.NavigateUrl = "../FormTemplete/TempleteEdit.aspx?FormName=" + str4 + "&FormID=" + str5;
                e.Row.Cells[8].Controls.Add(link3);
            }
            if (colstring == "21")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link4 = new HyperLink();
                link4.Text = Langs.GetLang("titDataGridItem", (Dictionary<string, string>)base.Session["Langs"]);
                link4.ForeColor = Color.DarkRed;
                string str6 = PageDBUtil.GetNameByID(str4, "FormName", "FormID", "FormTemplete").ToString();
                link4.NavigateUrl = "../DataGridTemplete/GridTableList.aspx?Tname=" + str4;
                e.Row.Cells[8].Controls.Add(link4);
            }
            if (colstring == "41")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link6 = new HyperLink();
                link6.Text = Langs.GetLang("titHtmlTemplete", (Dictionary<string, string>)base.Session["Langs"]);
                link6.ForeColor = Color.DarkSalmon;
                string str7 = PageDBUtil.GetNameByID(str4, "Tablename", "FormID", "Aj_Form").ToString();
                link6.NavigateUrl = "../VisualJS/UI.aspx?Type=temp&FormName=" + str3 + "&FormID=" + str7;
                e.Row.Cells[8].Controls.Add(link6);
            }
            if (colstring == "200")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link7 = new HyperLink();
                link7.Text = Langs.GetLang("SQLreport", (Dictionary<string, string>)base.Session["Langs"]);
                link7.ForeColor = Color.DarkSlateBlue;
                link7.NavigateUrl = "../include/ReportCEdit.aspx?id=" + str2;
                e.Row.Cells[8].Controls.Add(link7);
            }
            if (colstring == "300")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link8 = new HyperLink();
                link8.Text = Langs.GetLang("chart", (Dictionary<string, string>)base.Session["Langs"]);
                link8.ForeColor = Color.DarkKhaki;
                link8.NavigateUrl = "../include/ChartC.aspx";
                e.Row.Cells[8].Controls.Add(link8);
            }
            if (colstring == "301")
            {
                e.Row.Cells[8].Controls.Clear();
                HyperLink link9 = new HyperLink();
                link9.Text = "SQL图表";
                link9.ForeColor = Color.DeepPink;
                link9.NavigateUrl = "../Chart/SQLChartAdd.aspx?mode=edit&ID=" + str4;
                e.Row.Cells[8].Controls.Add(link9);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Script.ShowConfirm(this.btnDelAll, "确认删除？");
            Employee employee = base.Session["Employee"] as Employee;
            if (employee == null || !employee.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!base.IsPostBack)
            {
                this.InitLang();
                this.ShowGrid();
            }
        }

        private void InitLang()
        {
            this.lbSearch.Text = Langs.GetLang("lbSearch", (Dictionary<string, string>)base.Session["Langs"]);
            this.btnSearch.Text = Langs.GetLang("btnSearch", (Dictionary<string, string>)base.Session["Langs"]);
            this.titTreeItem.Text = Langs.GetLang("titTreeItem", (Dictionary<string, string>)base.Session["Langs"]);
            this.dscTreeItem.Text = Langs.GetLang("dscTreeItem", (Dictionary<string, string>)base.Session["Langs"]);
            this.btnaddTreeItem.Text = Langs.GetLang("addTreeItem", (Dictionary<string, string>)base.Session["Langs"]);
            this.btnBackAdmin.Text = Langs.GetLang("Back", (Dictionary<string, string>)base.Session["Langs"]);
        }

        private void ShowGrid()
        {
            this.GridView1.Columns[2].HeaderText = Langs.GetLang("ItemName", (Dictionary<string, string>)base.Session["Langs"]);
            this.GridView1.Columns[3].HeaderText = Langs.GetLang("ename", (Dictionary<string, string>)base.Session["Langs"]);
            this.GridView1.Columns[4].HeaderText = Langs.GetLang("odr", (Dictionary<string, string>)base.Session["Langs"]);
            this.GridView1.Columns[5].HeaderText = Langs.GetLang("Url", (Dictionary<string, string>)base.Session["Langs"]);
            this.GridView1.Columns[6].HeaderText = "Type";
            this.GridView1.Columns[7].HeaderText = Langs.GetLang("Edit", (Dictionary<string, string>)base.Session["Langs"]);
            if (this.ViewState["added"] == null)
            {
                HyperLinkField field = new HyperLinkField();
                string[] strArray = new string[] { "ename", "id" };
                field.DataNavigateUrlFields = strArray;
                field.DataNavigateUrlFormatString = "MDitemEDIT.aspx?ename={0}";

                field.Text = Langs.GetLang("Content", (Dictionary<string, string>)base.Session["Langs"]);
                this.GridView1.Columns.Add(field);
                this.ViewState["added"] = "Y";
                this.GridView1.Columns[8].HeaderText = Langs.GetLang("Column", (Dictionary<string, string>)base.Session["Langs"]);
            }
            PageDBUtil.ShowGrid(this.GridView1, "vAD_TreeItem", Convert.ToInt32(base.Session["PageSize"].ToString()), (PagerButtons)base.Session["PagerButtons"]);
        }
    }
}
