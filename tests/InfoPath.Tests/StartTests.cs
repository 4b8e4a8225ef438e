using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    public class StartTests
    {
        [Fact]
        public void EveryPageMarkupCompiles()
        {
            string site = SiteHost.SiteDir;
            var failures = new List<string>();
            foreach (string f in Directory.GetFiles(site, "*.aspx", SearchOption.AllDirectories))
            {
                string page = f.Substring(site.Length + 1).Replace('\\', '/');
                string answer = SiteHost.Instance.Request(page, "");
                if (answer.Contains("Parser Error") || answer.Contains("Compilation Error") || answer.Contains("HttpParseException") || answer.Contains("HttpCompileException"))
                    failures.Add(page + ": " + answer.Substring(0, Math.Min(600, answer.Length)));
            }
            Assert.Empty(failures);
        }

        [Fact]
        public void LoginPageStopsAtLicenceCheckAndCaptchaIsAnImage()
        {
            string login = SiteHost.Instance.Request("Default.aspx", "");
            Assert.StartsWith("200", login);
            Assert.DoesNotContain("Btlogin", login);
            Assert.StartsWith("200", SiteHost.Instance.Request("CheckCode.aspx", ""));
        }

        [Fact] public void Login() { SiteHost.Instance.Run(typeof(StartTests), nameof(LoginBody)); }
        [Fact] public void LoginRefused() { SiteHost.Instance.Run(typeof(StartTests), nameof(LoginRefusedBody)); }
        [Fact] public void CaptchaStoresItsCode() { SiteHost.Instance.Run(typeof(StartTests), nameof(CaptchaBody)); }
        [Fact] public void LeftTreeListsTheApplicationMenu() { SiteHost.Instance.Run(typeof(StartTests), nameof(LeftTreeBody)); }
        [Fact] public void QuickLinksOpenTheirTargets() { SiteHost.Instance.Run(typeof(StartTests), nameof(QuickLinksBody)); }

        [Fact]
        public void LinksInAnotherCaseFindTheirFiles()
        {
            Assert.StartsWith("200", SiteHost.Instance.Request("error/e403.aspx", ""));
            Assert.StartsWith("200", SiteHost.Instance.Request("inside/css/default.css", ""));
            Assert.StartsWith("404", SiteHost.Instance.Request("inside/none.aspx", ""));
        }

        static _Default LoginPage(string name, string password, string typedCode)
        {
            _Default page = SiteHost.Page<_Default>("Default.aspx", "", new Hashtable { { "CheckCode", "1234" } });
            SiteHost.Field<TextBox>(page, "Name").Text = name;
            SiteHost.Field<TextBox>(page, "PassWord").Text = password;
            SiteHost.Field<TextBox>(page, "tbxValidate").Text = typedCode;
            SiteHost.Field<DropDownList>(page, "ddlLang").Items.Add(new ListItem("简体中文", "1"));
            var apps = SiteHost.Field<InfoPath.Include.ApplicationSelect>(page, "ApplicationSelect1");
            SiteHost.Call(apps, "Page_Load");
            SiteHost.Call(page, "Btlogin_Click");
            return page;
        }

        static int LoginCount()
        {
            return Convert.ToInt32(OleDbHelper.ExecuteScalar(Db.Conn, "select count(*) from Log_LogLogin where Logger='admin'"));
        }

        static void LoginBody()
        {
            int before = LoginCount();
            _Default page = LoginPage("admin", "admin123", "1234");
            var s = page.Session;
            foreach (string key in new[] { "Langs", "App", "Name", "CorpID", "BranchID", "DeptID", "Css", "PageSize", "PagerButtons", "Employee" })
                Assert.NotNull(s[key]);
            Assert.Equal("admin", s["Name"]);
            Assert.Equal("Sys$系统管理", s["App"]);
            Assert.True(((InfoPath.Entity.Employee)s["Employee"]).IsAdmin);
            Assert.IsType<Dictionary<string, string>>(s["Langs"]);
            Assert.Equal(before + 1, LoginCount());
            Assert.Equal("/Inside/main.html", page.Response.RedirectLocation);
        }

        static void LoginRefusedBody()
        {
            int before = LoginCount();
            _Default wrongCode = LoginPage("admin", "admin123", "9999");
            Assert.Null(wrongCode.Session["Name"]);
            _Default wrongPassword = LoginPage("admin", "nope", "1234");
            Assert.Null(wrongPassword.Session["Name"]);
            Assert.NotEqual("", SiteHost.Field<Label>(wrongPassword, "Label3").Text);
            Assert.Equal(before, LoginCount());
        }

        static void CaptchaBody()
        {
            CheckCode page = SiteHost.Page<CheckCode>("CheckCode.aspx", "", null);
            SiteHost.Call(page, "Page_Load");
            Assert.Matches("^[0-9]{4}$", (string)page.Session["CheckCode"]);
            Assert.Equal("image/png", page.Response.ContentType);
        }

        static void LeftTreeBody()
        {
            var page = SiteHost.Page<InfoPath.Inside.LeftTree>("Inside/LeftTree.aspx", "", SiteHost.AdminSession());
            SiteHost.Call(page, "Page_Load");
            TreeView tree = SiteHost.Field<TreeView>(page, "TreeView1");
            Assert.NotEmpty(tree.Nodes);
            var names = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.ChildNodes.Cast<TreeNode>()).Select(n => n.NavigateUrl).ToList();
            Assert.Contains(names, u => u.EndsWith("Admin.aspx", StringComparison.OrdinalIgnoreCase));
        }

        static void QuickLinksBody()
        {
            foreach (var link in new[] { Tuple.Create("短消息", "/Message/BoxFrame.htm"), Tuple.Create("日程", "/Reminder/ReminderAdd.aspx"), Tuple.Create("文件", "/Include/WelRedi.aspx?Tname=DontDelete_Files") })
            {
                var home = SiteHost.Page<System.Web.UI.Page>("Inside/Home.aspx", "", SiteHost.AdminSession());
                var quick = (InfoPath.Inside.quickdirect)home.LoadControl("~/Inside/quickdirect.ascx");
                home.Controls.Add(quick);
                SiteHost.Call(quick, "Page_Load");
                var list = SiteHost.Field<DropDownList>(quick, "ddlQuickDirect");
                list.Items.Cast<ListItem>().Single(i => i.Text == link.Item1).Selected = true;
                SiteHost.Call(quick, "ddlQuickDirect_SelectedIndexChanged");
                Assert.StartsWith(link.Item2, home.Response.RedirectLocation);
            }
            // the quick link's classic table is seeded with its menu row and access: WelRedi goes on to the list
            var redi = SiteHost.Page<InfoPath.Include.WelRedi>("Include/WelRedi.aspx", "Tname=DontDelete_Files&ctype=2&name=x", SiteHost.AdminSession());
            SiteHost.Call(redi, "Page_Load");
            Assert.Equal("/Include/infopath.aspx", redi.Response.RedirectLocation);
        }
    }
}
