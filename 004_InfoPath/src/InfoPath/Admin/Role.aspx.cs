using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using CrmWinWebLib.Constants;

namespace InfoPath.Admin
{
    /// <summary>
    /// 角色列表 (Role.aspx；类名 Roles，避开 RoleAdd 所用的实体 Role)：每个角色链接到 RoleAdd 编辑，并列出它的各菜单项权限，链接到 RoleLists。
    /// </summary>
    public partial class Roles : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee emp = Session["Employee"] as InfoPath.Entity.Employee;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {
                InitLang();
                ShowGrid();
            }
        }

        private void InitLang()
        {
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            titRole.Text = Langs.GetLang("titRole", langs);
            btnaddRole.Text = Langs.GetLang("addRole", langs);
            btnBackAdmin.Text = Langs.GetLang("Back", langs) + Langs.GetLang("controlpanel", langs);
        }

        private void ShowGrid()
        {
            Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
            GridView1.Columns[0].HeaderText = Langs.GetLang("RoleID", langs);
            GridView1.Columns[1].HeaderText = Langs.GetLang("RoleName", langs);
            GridView1.Columns[2].HeaderText = Langs.GetLang("Description", langs);
            GridView1.Columns[3].HeaderText = Langs.GetLang("Edit", langs);
            GridView1.Columns[4].HeaderText = Langs.GetLang("RoleList", langs);

            DataTable dt = InfoPath.Entity.ParamSql.Query("select RoleID,RoleName,Description from [AD_Role] order by RoleID");
            dt.Columns.Add("Lists");
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataRow l in InfoPath.Entity.ParamSql.Query("select l.TableID,t.name from [AD_RoleLists] l inner join [AD_TreeItem] t on l.TableID=t.id where l.RoleID=?", dr["RoleID"]).Rows)
                {
                    dr["Lists"] = dr["Lists"] + "<a href=\"RoleLists.aspx?RoleID=" + HttpUtility.UrlEncode(dr["RoleID"].ToString()) + "&amp;TableID=" + l["TableID"] + "\">" + HttpUtility.HtmlEncode(l["name"].ToString()) + "</a> ";
                }
            }
            GridView1.PageSize = Convert.ToInt32(Session["PageSize"].ToString());
            GridView1.PagerSettings.Mode = (PagerButtons)Session["PagerButtons"];
            GridView1.DataSource = dt;
            GridView1.DataBind();
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }

        protected void btnaddRole_Click(object sender, EventArgs e)
        {
            Response.Redirect("RoleAdd.aspx?mode=add");
        }

        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }
    }
}
