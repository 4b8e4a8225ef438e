using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinWebLib.DAO;

namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// 表格记录列表（菜单 ctype 21-29）：列出表 Tname 的记录，添加、编辑转到 GridContentAdd。
    /// 角色对这个菜单项没有访问级别时回首页；级别 1 只能查看，没有添加按钮。
    /// </summary>
    public class GridContent : System.Web.UI.Page
    {
        protected Label lblTit;
        protected Button btnAdd;
        protected GridView GridView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string tname = Request.QueryString["Tname"];
                int level = Entity.Role.GetRole(Session["Name"].ToString(), PageDBUtil.GetNameByID(tname, "ename", "id", "AD_TreeItem").ToString());
                if (level == 0)
                {
                    Response.Redirect("../Inside/Home.aspx");
                    return;
                }
                btnAdd.Visible = level > 1;
                lblTit.Text = HttpUtility.HtmlEncode(PageDBUtil.GetNameByID(tname, "ename", "name", "AD_TreeItem").ToString());
                ((HyperLinkField)GridView1.Columns[0]).DataNavigateUrlFormatString = "GridContentAdd.aspx?mode=edit&Tname=" + HttpUtility.UrlEncode(tname) + "&id={0}";
                ShowGrid();
            }
        }

        private void ShowGrid()
        {
            PageDBUtil.ShowGrid(GridView1, Request.QueryString["Tname"], "CreateDate", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("GridContentAdd.aspx?mode=add&Tname=" + HttpUtility.UrlEncode(Request.QueryString["Tname"]));
        }
    }
}
