using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>Issues 5 and 6: organisation, users, roles, settings, language strings and logs, through the pages built from their markup.</summary>
    public class AdminTests
    {
        [Fact] public void OrganisationAddEditDelete() { SiteHost.Instance.Run(typeof(AdminTests), nameof(OrganisationBody)); }
        [Fact] public void ExcelExportAndImport() { SiteHost.Instance.Run(typeof(AdminTests), nameof(ExcelBody)); }
        [Fact] public void UsersAddEditCapAndExports() { SiteHost.Instance.Run(typeof(AdminTests), nameof(UsersBody)); }
        [Fact] public void RolesGiveAccessLevels() { SiteHost.Instance.Run(typeof(AdminTests), nameof(RolesBody)); }
        [Fact] public void SettingsLanguageAndLogs() { SiteHost.Instance.Run(typeof(AdminTests), nameof(SettingsBody)); }
        [Fact] public void PostbackFromNonAdminIsSentHome() { SiteHost.Instance.Run(typeof(AdminTests), nameof(NonAdminBody)); }

        // ---- helpers ----

        /// <summary>The page compiled from its markup with the administrator's session; upload: a workbook posted to ExcelImport1.</summary>
        static T Open<T>(string path, string query = "", byte[] upload = null) where T : Page, new()
        {
            byte[] body = upload == null ? null : Encoding.UTF8.GetBytes("--b\r\nContent-Disposition: form-data; name=\"ExcelImport1$ExcleUpload\"; filename=\"in.xls\"\r\n\r\n")
                .Concat(upload).Concat(Encoding.UTF8.GetBytes("\r\n--b--\r\n")).ToArray();
            return SiteHost.Page<T>(path, query, SiteHost.AdminSession(), true, body, "multipart/form-data; boundary=b");
        }

        static T Get<T>(object page, string name) { return SiteHost.Field<T>(page, name); }
        static void Text(object page, string name, string text) { Get<TextBox>(page, name).Text = text; }
        static void Pick(ListControl list, string value) { list.ClearSelection(); list.Items.FindByValue(value).Selected = true; }
        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }
        static int Count(string sql) { return Convert.ToInt32(Scalar(sql)); }
        static void Sql(string sql) { OleDbHelper.ExecuteNonQuery(Db.Conn, sql); }

        /// <summary>Deletes the grid row whose first data key is key, as the row's delete button does.</summary>
        static void DeleteRow(Page page, string key)
        {
            GridView g = Get<GridView>(page, "GridView1");
            int i = Enumerable.Range(0, g.DataKeys.Count).First(r => g.DataKeys[r][0].ToString() == key);
            page.GetType().GetMethod("GridView1_RowDeleting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { g, new GridViewDeleteEventArgs(i) });
        }

        static bool GridHas(Page page, string key)
        {
            GridView g = Get<GridView>(page, "GridView1");
            return Enumerable.Range(0, g.DataKeys.Count).Any(r => g.DataKeys[r][0].ToString() == key);
        }

        /// <summary>A SpreadsheetML workbook (first row: field names).</summary>
        static byte[] Sheet(params string[][] rows)
        {
            string xml = "<?xml version=\"1.0\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>"
                + string.Concat(rows.Select(r => "<Row>" + string.Concat(r.Select(v => "<Cell><Data ss:Type=\"String\">" + v + "</Data></Cell>")) + "</Row>"))
                + "</Table></Worksheet></Workbook>";
            return Encoding.UTF8.GetBytes(xml);
        }

        static string Output(Page page, string file)
        {
            return page.Server.MapPath("~/ExcelOutput/" + DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + file);
        }

        /// <summary>A postback (a row delete, a save, an import) from a user who is not an administrator is sent home before its handler runs.</summary>
        static void NonAdminBody()
        {
            foreach (string path in new[] { "Admin/Corporation.aspx", "Admin/CorporationAdd.aspx", "Chart/SQLChart.aspx" })
            {
                var session = SiteHost.AdminSession();
                ((InfoPath.Entity.Employee)session["Employee"]).IsAdmin = false;
                Page page = SiteHost.Page<Page>(path, "", session, true, new byte[0], "application/x-www-form-urlencoded");
                SiteHost.Call(page, "Page_Load");
                Assert.EndsWith("/Inside/Home.aspx", page.Response.RedirectLocation);
            }
        }

        static void OrganisationBody()
        {
            var admin = Open<InfoPath.Admin.Admin>("Admin/Admin.aspx");
            SiteHost.Call(admin, "Page_Load");
            Assert.NotEqual("", Get<Label>(admin, "titCorporation").Text);
            Assert.True(Get<Label>(admin, "crmwin").Visible);

            string id = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // corporation: add, edit (manager picked with UserSelect), list, delete
            var ca = Open<InfoPath.Admin.CorporationAdd>("Admin/CorporationAdd.aspx", "mode=add");
            SiteHost.Call(ca, "Page_Load");
            Text(ca, "CorporationID", id); Text(ca, "CorporationName", "甲"); Text(ca, "CreateDate", "2020-01-02");
            Assert.Equal("", Get<InfoPath.Include.UserSelect>(ca, "UserSelect1").UserName);
            SiteHost.Call(ca, "btnSubmit_Click");
            Assert.NotEqual("", Get<Label>(ca, "lblMsg").Text);
            ca = Open<InfoPath.Admin.CorporationAdd>("Admin/CorporationAdd.aspx", "mode=edit&id=" + id);
            SiteHost.Call(ca, "Page_Load");
            Assert.Equal("甲", Get<TextBox>(ca, "CorporationName").Text);
            Text(ca, "CorporationName", "乙");
            Get<InfoPath.Include.UserSelect>(ca, "UserSelect1").UserName = "admin";
            SiteHost.Call(ca, "btnSubmit1_Click");
            Assert.Equal("乙|admin", Scalar("select CorporationName + '|' + Manager from AD_Corporation where CorporationID='" + id + "'"));
            // the search box lists the corporations whose name holds the text
            foreach (var search in new[] { Tuple.Create(id, false), Tuple.Create("乙", true) })
            {
                Page found = Open<Page>("Admin/Corporation.aspx");
                Text(found, "tbxSearch", search.Item1);
                SiteHost.Call(found, "btnSearch_Click");
                Assert.Equal(search.Item2, GridHas(found, id));
            }

            // branch and department under it
            var ba = Open<InfoPath.Admin.BranchAdd>("Admin/BranchAdd.aspx", "mode=add");
            SiteHost.Call(ba, "Page_Load");
            Pick(Get<DropDownList>(ba, "ddlCorpID"), id);
            Text(ba, "BranchID", id + "B"); Text(ba, "BranchName", "分"); Text(ba, "CreateDate", "2020-01-02");
            SiteHost.Call(ba, "btnSubmit_Click");
            ba = Open<InfoPath.Admin.BranchAdd>("Admin/BranchAdd.aspx", "mode=edit&id=" + id + "B");
            SiteHost.Call(ba, "Page_Load");
            Assert.Equal(id, Get<DropDownList>(ba, "ddlCorpID").SelectedValue);
            Text(ba, "BranchName", "分2");
            SiteHost.Call(ba, "btnSubmit_Click");
            Assert.Equal("分2", Scalar("select BranchName from AD_Branch where BranchID='" + id + "B'"));

            var da = Open<InfoPath.Admin.DeptAdd>("Admin/DeptAdd.aspx", "mode=add");
            SiteHost.Call(da, "Page_Load");
            Pick(Get<DropDownList>(da, "ddlCorpID"), id);
            SiteHost.Call(da, "ddlCorpID_TextChanged");
            Pick(Get<DropDownList>(da, "ddlBranchID"), id + "B");
            SiteHost.Call(da, "ddlBranchID_TextChanged");
            Text(da, "DeptID", id + "D"); Text(da, "DeptName", "部"); Text(da, "CreateDate", "2020-01-02");
            SiteHost.Call(da, "btnSubmit_Click");
            da = Open<InfoPath.Admin.DeptAdd>("Admin/DeptAdd.aspx", "mode=edit&id=" + id + "D");
            SiteHost.Call(da, "Page_Load");
            Assert.Equal(id + "B", Get<DropDownList>(da, "ddlBranchID").SelectedValue);
            Text(da, "DeptName", "部2");
            SiteHost.Call(da, "btnSubmit_Click");
            Assert.Equal("部2|" + id + "|" + id + "B|无", Scalar("select DeptName + '|' + CorpID + '|' + BranchID1 + '|' + DeptFatherID from AD_Dept where DeptID='" + id + "D'"));

            // application with menu items
            var aa = Open<InfoPath.Admin.ApplicationAdd>("Admin/ApplicationAdd.aspx", "mode=add");
            SiteHost.Call(aa, "Page_Load");
            Text(aa, "ApplicationID", id); Text(aa, "ApplicationName", "应用");
            CheckBoxList menu = Get<CheckBoxList>(aa, "ckbMenu");
            menu.Items[0].Selected = true;
            SiteHost.Call(aa, "btnSubmit_Click");
            aa = Open<InfoPath.Admin.ApplicationAdd>("Admin/ApplicationAdd.aspx", "mode=edit&id=" + id);
            SiteHost.Call(aa, "Page_Load");
            Assert.True(Get<CheckBoxList>(aa, "ckbMenu").Items[0].Selected);
            Get<CheckBoxList>(aa, "ckbMenu").Items[1].Selected = true;
            SiteHost.Call(aa, "btnSubmit_Click");
            Assert.Equal(2, Count("select count(*) from AD_TreeInApplication where ApplicationID='" + id + "'"));

            // lists show and delete the rows
            foreach (var t in new[] { Tuple.Create("Dept", id + "D", "AD_Dept where DeptID"), Tuple.Create("Branch", id + "B", "AD_Branch where BranchID"),
                Tuple.Create("Corporation", id, "AD_Corporation where CorporationID"), Tuple.Create("Application", id, "AD_Application where ApplicationID") })
            {
                Page list = Open<Page>("Admin/" + t.Item1 + ".aspx");
                SiteHost.Call(list, "Page_Load");
                Assert.True(GridHas(list, t.Item2), t.Item1);
                DeleteRow(list, t.Item2);
                Assert.Equal(0, Count("select count(*) from " + t.Item3 + "='" + t.Item2 + "'"));
            }

            // the attendance page lists the picked employee's check cards of a month
            Sql("insert into TalbeTra_Check (ctype,name,checktime) values ('上班(on duty)','admin','2010-03-02 08:00'),('上班(on duty)','admin','2010-04-02 08:00'),('下班(off duty)','bob','2010-03-02 17:00')");
            var cards = Open<EldaRen.infopath.CheckCards>("Include/CheckCards.aspx");
            SiteHost.Call(cards, "Page_Load");
            Get<InfoPath.Include.UserSelect>(cards, "UserSelect1").UserName = "admin";
            Text(cards, "TextBox2", "2010");
            Text(cards, "TextBox3", "3");
            SiteHost.Call(cards, "Button1_Click");
            Assert.Equal("共有1条记录", Get<Label>(cards, "Lgrid1").Text);
            Assert.Equal("共有0条记录", Get<Label>(cards, "Lgrid2").Text);

            // rules the pages rest on
            Assert.Null(new InfoPath.Entity.Corporation("nope").CorporationName);
            Assert.Equal(DateTime.MinValue, new InfoPath.Entity.Dept("nope").CreateDate);
            DropDownList ddl = new DropDownList();
            BindList.BindDropDownList("CorporationID", "CorporationName", "select CorporationID,CorporationName from [AD_Corporation]", ddl);
            Assert.Contains(ddl.Items.Cast<ListItem>(), i => i.Value == "HQ");
            Assert.True(CrmWinLib.Validates.PageValidate.IsNumber("12.5"));
            Assert.False(CrmWinLib.Validates.PageValidate.IsNumber("12a"));
        }

        static void ExcelBody()
        {
            // export: the list writes the workbook and the download page links the same file
            var list = Open<InfoPath.Admin.Corporation>("Admin/Corporation.aspx");
            SiteHost.Call(list, "Page_Load");
            string file = Output(list, "Corporation.xls");
            File.Delete(file);
            SiteHost.Call(list, "btnExcelExp_Click");
            Assert.StartsWith("/Reports/ExcelExport.aspx?", list.Response.RedirectLocation);
            var rows = new Doddle.Importing.Spreadsheet(File.OpenRead(file)).Rows.ToList();
            Assert.Contains(rows, r => (string)r["CorporationID"] == "HQ" && ((string)r["CreateDate"]).Contains("2010"));
            var down = Open<InfoPath.Reports.ExcelExport>("Reports/ExcelExport.aspx", "filename=Corporation.xls&displayName=企业&url=/Admin/Corporation.aspx");
            SiteHost.Call(down, "Page_Load");
            Assert.Equal(file, down.Server.MapPath(Get<HyperLink>(down, "HyperLink1").NavigateUrl));
            var branches = Open<InfoPath.Admin.Branch>("Admin/Branch.aspx");
            SiteHost.Call(branches, "Page_Load");
            SiteHost.Call(branches, "btnExcelExp_Click");
            Assert.Contains("WeiFang", File.ReadAllText(Output(branches, "Branch.xls")));

            // import: a workbook the test writes becomes rows
            string id = "I" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var imp = Open<InfoPath.Admin.Corporation>("Admin/Corporation.aspx", "", Sheet(new[] { "CorporationID", "CorporationName", "CreateDate" }, new[] { id, "导入", "2021-03-04" }));
            SiteHost.Call(imp, "btnExcelImp_Click");
            Assert.Equal("../ExcelInput/企业、总公司.xls", Get<InfoPath.Include.ExcelImport>(imp, "ExcelImport1").HyperLinkUrl);
            SiteHost.Call(imp, "FinishImport_Click");
            Assert.Equal("导入", Scalar("select CorporationName from AD_Corporation where CorporationID='" + id + "'"));
            var dimp = Open<InfoPath.Admin.Dept>("Admin/Dept.aspx", "", Sheet(new[] { "DeptID", "DeptName", "CorpID", "BranchID1" }, new[] { id, "导入部", id, "x" }));
            SiteHost.Call(dimp, "FinishImport_Click");
            Assert.Equal(id, Scalar("select CorpID from AD_Dept where DeptID='" + id + "'"));
            Sql("delete from AD_Corporation where CorporationID='" + id + "'; delete from AD_Dept where DeptID='" + id + "'");
        }

        static void UsersBody()
        {
            string u = "U" + Guid.NewGuid().ToString("N").Substring(0, 6), u2 = u + "b", u4 = u + "d";
            try
            {
                var add = Open<InfoPath.Admin.UserAdd>("Admin/UserAdd.aspx", "mode=add");
                SiteHost.Call(add, "Page_Load");
                Pick(Get<DropDownList>(add, "CorpID"), "HQ");
                SiteHost.Call(add, "CorpID_SelectedIndexChanged");
                Pick(Get<DropDownList>(add, "BranchID"), "WeiFang");
                SiteHost.Call(add, "BranchID_SelectedIndexChanged");
                Pick(Get<DropDownList>(add, "DeptID1"), "WeiMan");
                Text(add, "UserCode", "9"); Text(add, "UserName", u); Text(add, "Mobile", "1"); Text(add, "BirthDay", "1990-02-03");
                Get<CheckBox>(add, "IsDetpMNG").Checked = true;
                Pick(Get<CheckBoxList>(add, "cblRoleList"), "Management");
                Pick(Get<CheckBoxList>(add, "cblAppList"), "Sys");
                SiteHost.Call(add, "btnSubmit_Click");
                Assert.NotEqual("", Get<Label>(add, "lblMsg").Text);
                Assert.Equal(1, Count("select count(*) from AD_UsersInRoles where RoleID='Management' and UserID='" + u + "'"));
                Assert.Equal(1, Count("select count(*) from AD_UsersInApplications where ApplicationID='Sys' and UserID='" + u + "'"));

                var edit = Open<InfoPath.Admin.UserAdd>("Admin/UserAdd.aspx", "mode=edit&id=2&name=" + u);
                SiteHost.Call(edit, "Page_Load");
                Assert.Equal("1", Get<TextBox>(edit, "Mobile").Text);
                Assert.True(Get<CheckBox>(edit, "IsDetpMNG").Checked);
                Assert.True(Get<CheckBoxList>(edit, "cblRoleList").Items.FindByValue("Management").Selected);
                Text(edit, "Mobile", "2");
                SiteHost.Call(edit, "btnSubmit1_Click");
                Assert.Equal("2|Y", Scalar("select Mobile + '|' + IsDetpMNG from AD_User where UserName='" + u + "'"));

                // the list: exports (Excel, importable Excel, and the Excel/Word/HTML reports)
                var list = Open<InfoPath.Admin.User>("Admin/User.aspx");
                SiteHost.Call(list, "Page_Load");
                SiteHost.Call(list, "btnExcelExp_Click");
                Assert.Contains(u, File.ReadAllText(Output(list, "User.xls")));
                SiteHost.Call(list, "btnExcelExp0_Click");
                Assert.Contains(u, File.ReadAllText(Output(list, "UserImportable.xls")));
                DropDownList report = Get<DropDownList>(list, "ddlReport");
                foreach (var r in new[] { Tuple.Create(1, "ExcelReport.xls"), Tuple.Create(2, "WordReport.doc"), Tuple.Create(3, "htmlReport.html") })
                {
                    report.SelectedIndex = r.Item1;
                    SiteHost.Call(list, "ddlReport_SelectedIndexChanged");
                    Assert.Equal("/Admin/" + r.Item2, list.Response.RedirectLocation);
                    Assert.Contains("<td>" + u + "</td>", File.ReadAllText(list.Server.MapPath("~/Admin/" + r.Item2)));
                }

                // import brings the third user; the cap then refuses a fourth
                var imp = Open<InfoPath.Admin.User>("Admin/User.aspx", "", Sheet(new[] { "UserName", "UserCode", "Mobile" }, new[] { u2, "8", "3" }));
                SiteHost.Call(imp, "FinishImport_Click");
                Assert.Equal("3", Scalar("select Mobile from AD_User where UserName='" + u2 + "'"));
                Assert.Equal(3, InfoPath.Entity.Employee.getMAX());
                var fourth = Open<InfoPath.Admin.UserAdd>("Admin/UserAdd.aspx", "mode=add");
                SiteHost.Call(fourth, "Page_Load");
                Text(fourth, "UserName", u4);
                SiteHost.Call(fourth, "btnSubmit_Click");
                Assert.Equal("", Get<Label>(fourth, "lblMsg").Text);
                Assert.Equal(0, Count("select count(*) from AD_User where UserName='" + u4 + "'"));

                // delete the checked rows
                list = Open<InfoPath.Admin.User>("Admin/User.aspx");
                SiteHost.Call(list, "Page_Load");
                GridView g = Get<GridView>(list, "GridView1");
                foreach (GridViewRow row in g.Rows)
                    ((CheckBox)row.FindControl("CKB")).Checked = g.DataKeys[row.RowIndex][0].ToString().StartsWith(u);
                SiteHost.Call(list, "btnDelAll_Click");
                Assert.Equal(1, InfoPath.Entity.Employee.getMAX());
            }
            finally
            {
                Sql("delete from AD_User where UserName like '" + u + "%'");
                Sql("delete from AD_UsersInRoles where UserID like '" + u + "%'; delete from AD_UsersInApplications where UserID like '" + u + "%'");
            }
        }

        static void RolesBody()
        {
            string id = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var add = Open<InfoPath.Admin.RoleAdd>("Admin/RoleAdd.aspx", "mode=add");
            SiteHost.Call(add, "Page_Load");
            Text(add, "RoleID", id); Text(add, "RoleName", "角色");
            Get<RadioButtonList>(add, "cblRoleList").SelectedIndex = 3;
            CheckBoxList tables = Get<CheckBoxList>(add, "ckbTable");
            string table = tables.Items[0].Value;
            tables.Items[0].Selected = true;
            Get<CheckBoxList>(add, "cblEmp").Items.FindByValue("admin").Selected = true;
            SiteHost.Call(add, "btnSubmit_Click");
            Assert.NotEqual("", Get<Label>(add, "lblMsg").Text);
            Assert.Equal(3, InfoPath.Entity.Role.GetRole("admin", table));
            Assert.Equal(0, InfoPath.Entity.Role.GetRole("nobody", table));

            var edit = Open<InfoPath.Admin.RoleAdd>("Admin/RoleAdd.aspx", "mode=edit&id=" + id);
            SiteHost.Call(edit, "Page_Load");
            Assert.True(Get<CheckBoxList>(edit, "ckbTable").Items.FindByValue(table).Selected);
            Assert.Equal(1, Get<GridView>(edit, "GridView1").Rows.Count);
            SiteHost.Call(edit, "btnBack_Click");
            Assert.Equal("/Admin/Role.aspx", edit.Response.RedirectLocation);   // not in the commit: a 404

            var level = Open<InfoPath.Admin.RoleLists>("Admin/RoleLists.aspx", "RoleID=" + id + "&TableID=" + table);
            SiteHost.Call(level, "Page_Load");
            Assert.Equal("3", Get<RadioButtonList>(level, "cblRoleList").SelectedValue);
            Pick(Get<RadioButtonList>(level, "cblRoleList"), "5");
            SiteHost.Call(level, "btnSubmit_Click");
            Assert.Equal(5, InfoPath.Entity.Role.GetRole("admin", table));
            Sql("delete from AD_Role where RoleID='" + id + "'; delete from AD_RoleLists where RoleID='" + id + "'; delete from AD_UsersInRoles where RoleID='" + id + "'");
        }

        static void SettingsBody()
        {
            // personal settings of the logged-in user
            var cfg = Open<InfoPath.Inside.UserConfig>("Inside/UserConfig.aspx");
            SiteHost.Call(cfg, "Page_Load");
            Text(cfg, "ps1", "ab"); Text(cfg, "ps2", "ab");
            SiteHost.Call(cfg, "btnPsw_Click");
            Assert.Contains("least", Get<Label>(cfg, "Msg").Text);
            Text(cfg, "ps1", "admin123"); Text(cfg, "ps2", "admin124");
            SiteHost.Call(cfg, "btnPsw_Click");
            Assert.Contains("Not Match", Get<Label>(cfg, "Msg").Text);
            Text(cfg, "ps2", "admin123");
            SiteHost.Call(cfg, "btnPsw_Click");
            Assert.Equal("", Get<Label>(cfg, "Msg").Text);
            Pick(Get<DropDownList>(cfg, "ddlLang"), "3");
            SiteHost.Call(cfg, "btnLang_Click");
            Assert.Equal(CrmWinWebLib.Constants.Langs.GetLang("Back", "3"), ((Dictionary<string, string>)cfg.Session["Langs"])["Back"]);
            Pick(Get<DropDownList>(cfg, "ddlPage1"), "30");
            SiteHost.Call(cfg, "btnPage_Click");
            Pick(Get<DropDownList>(cfg, "ddlPagerButtons"), "3");
            SiteHost.Call(cfg, "Button1_Click");
            Assert.Equal(PagerButtons.NextPrevious, cfg.Session["PagerButtons"]);
            Assert.Equal("3|30|3", Scalar("select Lang + '|' + STR(PageSize) + '|' + PagerButtons from AD_User where UserName='admin'").ToString().Replace(" ", ""));
            Sql("update AD_User set Lang='1', PageSize=20, PagerButtons='1' where UserName='admin'");

            // a language row edited and deleted in the grid
            Sql("delete from Util_Lang where keyname='zzadm'; insert into Util_Lang (keyname,Vcn) values ('zzadm','旧')");
            var lang = Open<InfoPath.Language.Language>("Language/Language.aspx");
            SiteHost.Call(lang, "Page_Load");
            GridView g = Get<GridView>(lang, "GridView1");
            Assert.Equal("zzadm", g.DataKeys[0][0]);
            g.GetType().GetMethod("OnRowEditing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new GridViewEditEventArgs(0) });
            ((TextBox)g.Rows[0].Cells[1].Controls[1]).Text = "新";
            g.GetType().GetMethod("OnRowUpdating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new GridViewUpdateEventArgs(0) });
            Assert.Equal("新", Scalar("select Vcn from Util_Lang where keyname='zzadm'"));
            Assert.Equal(-1, g.EditIndex);
            DeleteRow(lang, "zzadm");
            Assert.Equal(0, Count("select count(*) from Util_Lang where keyname='zzadm'"));

            // the login log lists the rows of the searched day
            Sql("insert into Log_LogLogin (Logger,LogTime,IP) values ('admlog','2001-02-03 10:00:00','1.2.3.4'),('admlog','2001-02-04 10:00:00','1.2.3.4')");
            var log = Open<VelsaTor.Admin.ViewLogin>("Admin/ViewLogin.aspx");
            SiteHost.Call(log, "Page_Load");
            Text(log, "TextBox1", "2001-02-03");
            SiteHost.Call(log, "Btsearch_Click");
            Assert.StartsWith("All:1 ", Get<Label>(log, "Lgrid").Text);
            Assert.Equal(1, Get<DataGrid>(log, "DataGrid1").Items.Count);
            Sql("delete from Log_LogLogin where Logger='admlog'");

            // the system log stays behind its edition gate
            var sys = Open<InfoPath.TalbeTra.ViewLog>("TalbeTra/ViewLog.aspx");
            SiteHost.Call(sys, "Page_Load");
            Assert.Equal("/Inside/Home.aspx", sys.Response.RedirectLocation);
        }
    }
}
