namespace InfoPath.TalbeTra
{
    using CrmWinWebLib.DAO;
    using InfoPath.Entity;
    using InfoPath.Include;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Constants = CrmWinWebLib.Constants;
    using JS = CrmWinWebLib.JS;

    public class ViewLog : Page
    {
        protected Button btnBackAdmin;
        protected Button Btsearch;
        protected Css Css1;
        protected DropDownList Tbpage;
        protected Label Label1;
        protected TextBox TextBox1;
        protected Label Lgrid;
        protected GridView GridView1;
        protected HtmlForm form1;

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.GridView1.PageIndex = e.NewPageIndex;
            this.ShowGrid();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.IsPostBack)
            {
                JS.Script.Show("示例公司提示：该版本没有此功能。");
                Response.Redirect("../Inside/Home.aspx");
                Employee employee = base.Session["Employee"] as Employee;
                if (employee == null || !employee.IsAdmin)
                {
                    Response.Redirect("../Inside/Home.aspx");
                }
                this.ShowGrid();
                this.Tbpagelist();
            }
        }

        private void ShowGrid()
        {
            Dictionary<string, string> dictionary = (Dictionary<string, string>)base.Session["Langs"];
            DataTable table = PageDBUtil.ShowGrid(this.GridView1, "Log", "ID", Convert.ToInt32(base.Session["PageSize"].ToString()), (PagerButtons)base.Session["PagerButtons"]);
            this.ViewState["dt"] = table;
            Label lgrid = this.Lgrid;
            string[] textArray1 = new string[] { Constants.Langs.GetLang("Sum", dictionary), table.Rows.Count.ToString(), Constants.Langs.GetLang("pageinfo", dictionary), this.GridView1.Rows.Count.ToString(), "; <A HREF=../Inside/UserConfig.aspx>", Constants.Langs.GetLang("pageinfo1", dictionary), "</A>", base.Session["PageSize"].ToString(), Constants.Langs.GetLang("pageinfo2", dictionary) };
            lgrid.Text = string.Concat(textArray1);
        }

        private void Tbpagelist()
        {
            this.Tbpage.Items.Clear();
            for (int i = 1; i < (this.GridView1.PageCount + 1); i++)
            {
                this.Tbpage.Items.Add(i.ToString());
            }
        }

        protected void Tbpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GridView1.PageIndex = Convert.ToInt32(this.Tbpage.SelectedItem.Text) - 1;
            this.ShowGrid();
        }
    }
}
