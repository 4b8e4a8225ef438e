using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>The roles list and role delete, ReportCADD, Isok, PrintInfoWord and a record's history (UserLog).</summary>
    public class ListAndReportTests
    {
        [Fact] public void RolesListedAddedDeleted() { Run(nameof(RolesBody)); }
        [Fact] public void ReportAddedListedAndRun() { Run(nameof(ReportBody)); }
        [Fact] public void ChartAddedEndsOnIsok() { Run(nameof(IsokBody)); }
        [Fact] public void PrintSendsListedRowsAsWord() { Run(nameof(PrintBody)); }
        [Fact] public void GridRecordHistoryListsItsRows() { Run(nameof(HistoryBody)); }

        static void Run(string body) { SiteHost.Instance.Run(typeof(ListAndReportTests), body); }
        static T Open<T>(string path, string query = "", IDictionary session = null) where T : Page, new() { return SiteHost.Page<T>(path, query, session ?? SiteHost.AdminSession(), true); }
        static T F<T>(object page, string name) { return SiteHost.Field<T>(page, name); }
        /// <summary>As in a request, the page's form registers itself (GridContentAdd sets a control's focus).</summary>
        static T Form<T>(T page) where T : Page
        {
            typeof(Page).GetMethod("RegisterForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page.Controls.OfType<HtmlForm>().First() });
            return page;
        }
        static int Count(string sql) { return Convert.ToInt32(OleDbHelper.ExecuteScalar(Db.Conn, sql)); }

        static void RolesBody()
        {
            var list = Open<InfoPath.Admin.Roles>("Admin/Role.aspx");
            SiteHost.Call(list, "Page_Load");
            GridViewRow row = F<GridView>(list, "GridView1").Rows.Cast<GridViewRow>().Single(r => r.Cells[0].Text == "Management");
            Assert.Equal("RoleAdd.aspx?mode=edit&id=Management", ((HyperLink)row.Cells[3].Controls[0]).NavigateUrl);
            Assert.Contains("<a href=\"RoleLists.aspx?RoleID=Management&amp;TableID=60\">示例表格</a>", row.Cells[4].Text);
            SiteHost.Call(list, "btnaddRole_Click");
            Assert.EndsWith("RoleAdd.aspx?mode=add", list.Response.RedirectLocation);

            string id = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var add = Open<InfoPath.Admin.RoleAdd>("Admin/RoleAdd.aspx", "mode=add");
            SiteHost.Call(add, "Page_Load");
            F<TextBox>(add, "RoleID").Text = id; F<TextBox>(add, "RoleName").Text = "角色";
            F<RadioButtonList>(add, "cblRoleList").SelectedIndex = 2;
            F<CheckBoxList>(add, "ckbTable").Items.FindByValue("60").Selected = true;
            F<CheckBoxList>(add, "cblWF").Items.FindByValue("WF01").Selected = true;
            F<CheckBoxList>(add, "cblEmp").Items.FindByValue("admin").Selected = true;
            SiteHost.Call(add, "btnSubmit_Click");
            list = Open<InfoPath.Admin.Roles>("Admin/Role.aspx");
            SiteHost.Call(list, "Page_Load");
            Assert.Contains(F<GridView>(list, "GridView1").Rows.Cast<GridViewRow>(), r => r.Cells[0].Text == id);

            var edit = Open<InfoPath.Admin.RoleAdd>("Admin/RoleAdd.aspx", "mode=edit&id=" + id);
            SiteHost.Call(edit, "Page_Load");
            SiteHost.Call(edit, "btnDelete_Click");
            Assert.EndsWith("Admin/Role.aspx", edit.Response.RedirectLocation);
            foreach (string table in new[] { "AD_Role", "AD_RoleLists", "RoleWFLists", "AD_UsersInRoles" })
                Assert.Equal(0, Count("select count(*) from " + table + " where RoleID='" + id + "'"));
            Assert.Equal(1, Count("select count(*) from AD_Role where RoleID='Management'"));
        }

        /// <summary>Adds a SQL report through ReportCADD and ReportCEdit; returns its id.</summary>
        static string AddReport(string name, string sql)
        {
            var add = Open<EldaRen.Include.ReportCADD>("Include/ReportCADD.aspx");
            SiteHost.Call(add, "Page_Load");
            F<TextBox>(add, "name").Text = name;
            F<TextBox>(add, "odr").Text = "5";
            F<DropDownList>(add, "fid").SelectedValue = "20";
            SiteHost.Call(add, "Button1_Click");
            string id = add.Response.RedirectLocation.Split('=').Last();
            Assert.EndsWith("Include/ReportCEdit.aspx?id=" + id, add.Response.RedirectLocation);
            Assert.Equal(1, Count("select count(*) from AD_TreeItem where id=" + id + " and ctype=200 and fid=20 and odr=5 and name='" + name + "'"));

            var edit = Open<EldaRen.Include.ReportCEdit>("Include/ReportCEdit.aspx", "id=" + id);
            SiteHost.Call(edit, "Page_Load");
            F<TextBox>(edit, "info").Text = sql;
            SiteHost.Call(edit, "Button1_Click");
            return id;
        }

        static EldaRen.infopath.InfopathSQL RunReport(string id)
        {
            var run = Open<EldaRen.infopath.InfopathSQL>("Include/InfopathSQL.aspx", "id=" + id + "&script=x");
            SiteHost.Call(run, "Page_Load");
            return run;
        }

        static void ReportBody()
        {
            var reports = Open<EldaRen.Include.ReportC>("Include/ReportC.aspx");
            SiteHost.Call(reports, "Button1_Click");
            Assert.EndsWith("Include/ReportCADD.aspx", reports.Response.RedirectLocation);

            string id = AddReport("角色报表", "select RoleID,RoleName from AD_Role");
            reports = Open<EldaRen.Include.ReportC>("Include/ReportC.aspx");
            SiteHost.Call(reports, "Page_Load");
            Assert.Contains(F<DataGrid>(reports, "DataGrid1").Items.Cast<DataGridItem>(), i => i.Cells[1].Text == id && i.Cells[2].Text == "角色报表");
            Assert.Contains(F<DataGrid>(RunReport(id), "DataGrid1").Items.Cast<DataGridItem>(), i => i.Cells[0].Text == "Management");
        }

        static void IsokBody()
        {
            var chart = Open<EldaRen.Include.ChartCADD>("Include/ChartCADD.aspx");
            SiteHost.Call(chart, "Page_Load");
            F<TextBox>(chart, "name").Text = "饼图" + Guid.NewGuid().ToString("N").Substring(0, 6);
            SiteHost.Call(chart, "Button1_Click");
            Assert.EndsWith("Include/Isok.aspx", chart.Response.RedirectLocation);

            Hashtable session = SiteHost.AdminSession();
            foreach (string key in new[] { "posttype", "postnew", "postlist" }) session[key] = chart.Session[key];
            var ok = Open<EldaRen.Include.Isok>("Include/Isok.aspx", "", session);
            SiteHost.Call(ok, "Page_Load");
            Assert.Equal("成功添加", F<Label>(ok, "Msg").Text);
            Assert.Equal("ChartC.aspx", F<HyperLink>(ok, "HyperLink1").NavigateUrl);
            Assert.Equal("返回列表", F<HyperLink>(ok, "HyperLink2").Text);
            Assert.Equal("ChartC.aspx", F<HyperLink>(ok, "HyperLink2").NavigateUrl);
        }

        static void PrintBody()
        {
            var report = RunReport(AddReport("打印报表", "select RoleID,RoleName from AD_Role"));
            SiteHost.Call(report, "Button1_Click");
            Assert.EndsWith("include/PrintInfoWord.aspx", report.Response.RedirectLocation);

            Hashtable session = SiteHost.AdminSession();
            session["PrintInfo"] = report.Session["PrintInfo"];
            var word = Open<EldaRen.infopath.PrintInfoWord>("Include/PrintInfoWord.aspx", "", session);
            var file = new MemoryStream();
            word.Response.Filter = file;
            SiteHost.Call(word, "Page_Load");
            word.Response.Flush();
            Assert.Equal("application/ms-word", word.Response.ContentType);
            string doc = Encoding.GetEncoding("GB2312").GetString(file.ToArray());
            Assert.Contains("RoleName", doc);
            Assert.Contains("<td>Management</td><td>管理员</td>", doc);
        }

        static void HistoryBody()
        {
            var add = Form(Open<InfoPath.DataGridTemplete.GridContentAdd>("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=GridDemo"));
            SiteHost.Call(add, "Page_Load");
            foreach (string[] v in new[] { new[] { "title", "历史" }, new[] { "qty", "1" }, new[] { "price", "2" } }) ((TextBox)add.FindControl(v[0])).Text = v[1];
            SiteHost.Call(add, "btnaddGridContent_Click");
            string id = F<string>(add, "ContentID");
            var edit = Form(Open<InfoPath.DataGridTemplete.GridContentAdd>("DataGridTemplete/GridContentAdd.aspx", "mode=edit&Tname=GridDemo&id=" + id));
            SiteHost.Call(edit, "Page_Load");
            SiteHost.Call(edit, "btnaddGridContent_Click");
            SiteHost.Call(edit, "btnHistory_Click");
            Assert.EndsWith("TalbeTra/UserLog.aspx?Module=GridDemo&id=" + id, edit.Response.RedirectLocation);

            var log = Open<InfoPath.TalbeTra.UserLog>("TalbeTra/UserLog.aspx", "Module=GridDemo&id=" + id);
            SiteHost.Call(log, "Page_Load");
            GridView grid = F<GridView>(log, "GridView1");
            Assert.Equal(new[] { "添加", "查看", "修改" }, grid.Rows.Cast<GridViewRow>().Select(r => r.Cells[2].Text));
            Assert.All(grid.Rows.Cast<GridViewRow>(), r => Assert.Equal("admin", r.Cells[1].Text));
            Assert.Equal("操作", grid.Columns[2].HeaderText);
        }
    }
}
