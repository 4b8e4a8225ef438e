using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using InfoPath.DAO;
using InfoPath.Include;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>
    /// Menu items, classic table layout and rules, SQL reports, pie charts, option lists and help,
    /// each through its page class as the markup builds it (the licence checks stay in the way of real requests).
    /// </summary>
    public class DesignTests
    {
        [Fact] public void MenuItemIsAddedEditedListedAndDeleted() { Run(nameof(MenuItemBody)); }
        [Fact] public void TableLayoutAndPrintTemplateAreSaved() { Run(nameof(LayoutBody)); }
        [Fact] public void EachKindOfTableRuleIsSavedBehindTheEditionGate() { Run(nameof(RulesBody)); }
        [Fact] public void StoredSqlReportListsRowsWithItsWhereHavingAndOrderParts() { Run(nameof(SqlReportBody)); }
        [Fact] public void PieChartXmlHoldsTheGroupedValues() { Run(nameof(PieChartBody)); }
        [Fact] public void OptionListEntryIsAddedEditedAndBinned() { Run(nameof(OptionListBody)); }
        [Fact] public void HelpTextIsSavedListedAndShown() { Run(nameof(HelpBody)); }

        static void Run(string body) { SiteHost.Instance.Run(typeof(DesignTests), body); }
        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }
        static void Sql(string sql) { OleDbHelper.ExecuteNonQuery(Db.Conn, sql); }
        static T F<T>(object owner, string name) { return SiteHost.Field<T>(owner, name); }
        static string NewName() { return "D" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>The page as its markup builds it (columns, list items, templates, user controls), with the admin's session.</summary>
        static T Open<T>(string path, string query) where T : Page, new()
        {
            T shell = SiteHost.Page<T>(path, query, SiteHost.AdminSession());
            T page = (T)BuildManager.CreateInstanceFromVirtualPath("/" + path, typeof(T));
            foreach (string name in new[] { "_context", "_request", "_response" })
            {
                FieldInfo f = typeof(Page).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) f.SetValue(page, f.GetValue(shell));
            }
            HttpContext.Current.Handler = page;
            page.GetType().GetMethod("FrameworkInitialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
            return page;
        }

        /// <summary>Calls a handler, private ones of the code-behind too (the markup's class derives from it).</summary>
        static void Call(object target, string handler, object args = null)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m == null) continue;
                try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { target, args ?? EventArgs.Empty }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                return;
            }
            throw new MissingMethodException(handler);
        }

        /// <summary>A classic table: its record table (CreateTable), menu item and layout row with listed widths and types.</summary>
        static string NewTable(int ctype)
        {
            string tb = NewName();
            CreateTable.DataFormatA1(tb);
            Sql("insert into AD_TreeItem (name,ename,odr,ctype,fid,url,ImgUrl,isCheck,isWorkflow) values ('客户" + tb + "','" + tb + "',50," + ctype + ",20,'','','Y','N')");
            var v = new Dictionary<string, string> { { "tname", tb }, { "c1", "名称" }, { "c14", "金额" } };
            foreach (string w in Enumerable.Range(1, 40).Select(i => "w" + i).Concat(Enumerable.Range(1, 4).Select(i => "sw" + i)).Concat(Enumerable.Range(1, 10).Select(i => "wlu" + i))) v[w] = "100";
            foreach (string t in new[] { 26, 27, 28, 29, 30, 35, 36, 37, 38, 39, 40 }.Select(i => "i" + i).Concat(Enumerable.Range(1, 5).Select(i => "icb" + i))) v[t] = "0";
            Sql("insert into TalbeTra_Tabname (" + string.Join(",", v.Keys) + ") values ('" + string.Join("','", v.Values) + "')");
            Sql("insert into " + tb + " (ID,c1,c14) values ('1','甲',10),('2','甲',5),('3','乙',7)");
            return tb;
        }

        static void MenuItemBody()
        {
            string name = NewName();
            var add = Open<InfoPath.Inside.TreeItemEdit>("Inside/TreeItemEdit.aspx", "mode=add");
            Call(add, "Page_Load");
            F<TextBox>(add, "name").Text = name;
            F<TextBox>(add, "url").Text = "../Admin/Admin.aspx";
            F<DropDownList>(add, "odr").SelectedValue = "7";
            F<DropDownList>(add, "ddlFID").SelectedValue = "20";
            Call(add, "Button1_Click");
            Assert.Equal("已成功添加记录。", F<Label>(add, "Msg").Text);
            string id = Scalar("select id from AD_TreeItem where name='" + name + "'").ToString();
            Assert.Equal("20|7|0", Scalar("select concat(fid,'|',odr,'|',ctype) from AD_TreeItem where id=" + id));

            var edit = Open<InfoPath.Inside.TreeItemEdit>("Inside/TreeItemEdit.aspx", "mode=edit&id=" + id);
            Call(edit, "Page_Load");
            Assert.Equal(name, F<TextBox>(edit, "name").Text);
            Assert.Equal("20", F<DropDownList>(edit, "ddlFID").SelectedValue);
            F<TextBox>(edit, "name").Text = name + "改";
            F<DropDownList>(edit, "ddlFID").SelectedValue = "1";
            Call(edit, "Button1_Click");
            Assert.Equal(name + "改|1", Scalar("select concat(name,'|',fid) from AD_TreeItem where id=" + id));

            // The list: every item, with a link kind by ctype in the added column; a non-administrator is sent home.
            var list = Open<InfoPath.Inside.TreeItem>("Inside/TreeItem.aspx", "");
            Call(list, "Page_Load");
            var grid = F<GridView>(list, "GridView1");
            Assert.True(grid.PageCount > 1);
            Assert.Equal("ROOT", ((HyperLink)grid.Rows[0].Cells[8].Controls[0]).Text);
            var all = Open<InfoPath.Inside.TreeItem>("Inside/TreeItem.aspx", "");
            all.Session["PageSize"] = 500;
            Call(all, "Page_Load");
            GridViewRow row = F<GridView>(all, "GridView1").Rows.Cast<GridViewRow>().Single(r => r.Cells[1].Text == id);
            Assert.Equal("URL", ((HyperLink)row.Cells[8].Controls[0]).Text);
            Call(list, "btnaddTreeItem_Click");
            Assert.EndsWith("/Inside/TreeItemEdit.aspx?mode=add", list.Response.RedirectLocation);

            var del = Open<InfoPath.Inside.TreeItemEdit>("Inside/TreeItemEdit.aspx", "mode=edit&id=" + id);
            Call(del, "btnDel_Click");
            Assert.Null(Scalar("select id from AD_TreeItem where id=" + id));
            Assert.EndsWith("/Inside/TreeItem.aspx", del.Response.RedirectLocation);
        }

        static void LayoutBody()
        {
            string tb = NewTable(1);
            var page = Open<InfoPath.Inside.MDitemEDIT>("Inside/MDitemEDIT.aspx", "ename=" + tb);
            Call(page, "Page_Load");
            Assert.Equal("", F<Label>(page, "Msg").Text);
            Assert.Equal("名称", F<TextBox>(page, "c1").Text);
            Assert.False(F<Panel>(page, "Panel1").Visible);
            F<TextBox>(page, "c2").Text = "客户's 编号";
            F<CheckBox>(page, "i2").Checked = false;
            F<DropDownList>(page, "w2").SelectedValue = "150";
            Call(page, "Button1_Click");
            Assert.Equal("已成功保存记录。", F<Label>(page, "Msg").Text);
            Assert.Equal("客户's 编号|0|150|名称", Scalar("select concat(c2,'|',i2,'|',w2,'|',c1) from TalbeTra_Tabname where tname='" + tb + "'"));

            var seeded = Open<InfoPath.Inside.MDitemEDIT>("Inside/MDitemEDIT.aspx", "ename=Customer");   // the seeded layout loads whole
            Call(seeded, "Page_Load");
            Assert.True(F<CheckBox>(seeded, "ilu10").Checked);

            var temp = Open<InfoPath.Inside.HtmTemp>("Inside/HtmTemp.aspx", "ename=" + tb);
            F<FredCK.FCKeditorV2.FCKeditor>(temp, "Wsdn_TalbeTra_Info").Value = "<p>{c1}: '{c14}'</p>";
            Call(temp, "Button1_Click");
            Assert.Equal("<p>{c1}: '{c14}'</p>", Scalar("select htmtemp from TalbeTra_Tabname where tname='" + tb + "'"));
            Call(temp, "Button2_Click");
            Assert.EndsWith("/Inside/MDitemEDIT.aspx?ename=" + tb, temp.Response.RedirectLocation);

            // Type 5 (master-detail) also loads and saves the detail line layout; no ename goes back to the list.
            string md = NewTable(5);
            Sql("insert into TalbeTra_TabnameDetail (tname,D1,Di1,Dw1" + string.Concat(Enumerable.Range(2, 31).Select(i => ",Dw" + i)) + ") values ('" + md + "Detail','品名','1','100'" + string.Concat(Enumerable.Repeat(",'100'", 31)) + ")");
            var detail = Open<InfoPath.Inside.MDitemEDIT>("Inside/MDitemEDIT.aspx", "ename=" + md);
            Call(detail, "Page_Load");
            Assert.True(F<Panel>(detail, "Panel1").Visible);
            Assert.Equal("品名", F<TextBox>(detail, "D1").Text);
            F<TextBox>(detail, "D1").Text = "规格";
            Call(detail, "Button1_Click");
            Assert.Equal("规格", Scalar("select D1 from TalbeTra_TabnameDetail where tname='" + md + "Detail'"));
            var none = Open<InfoPath.Inside.MDitemEDIT>("Inside/MDitemEDIT.aspx", "");
            Call(none, "Page_Load");
            Assert.EndsWith("/Inside/TreeItem.aspx", none.Response.RedirectLocation);
        }

        static ColumnSelect Pick(object page, string id, string tb, string column)
        {
            var select = F<ColumnSelect>(page, id);
            Call(select, "Page_Load");
            select.Tname = tb;
            Call(select, "ddlTable_SelectedIndexChanged");
            select.TCname = column;
            return select;
        }

        static void RulesBody()
        {
            string tb = NewTable(1), other = NewTable(1);
            var page = Open<EldaRen.Include.ADVConfig>("Include/ADVConfig.aspx", "");
            Call(page, "Page_Load");
            Assert.Equal("/Inside/Home.aspx", page.Response.RedirectLocation);   // the edition gate

            Pick(page, "ColumnSelect1", tb, "c1");
            Call(page, "Button1_Click1");
            Assert.Equal("c1|名称", Scalar("select concat(tc,'|',TCdisplay) from TalbeTra_RepCHK where tname='" + tb + "'"));
            Pick(page, "ColumnSelect2", tb, "c1");
            F<TextBox>(page, "Textbox10").Text = "KH";
            Call(page, "Button10_Click");
            Assert.Equal("c1|KH", Scalar("select concat(tc,'|',StartWith) from TalbeTra_code where tname='" + tb + "'"));
            Pick(page, "ColumnSelect3", tb, "c14");
            F<TextBox>(page, "Textbox13").Text = "100";
            Call(page, "BtDefault_Click");
            Assert.Equal("c14|100", Scalar("select concat(tc,'|',DefaultValue) from TalbeTra_Default where tname='" + tb + "'"));
            Pick(page, "ColumnSelect4", tb, "c1");
            Pick(page, "ColumnSelect5", other, "c1");
            Call(page, "btnPlus_Click");
            Assert.Equal(other, Scalar("select tname from TalbeTra_sel where fname='" + tb + "'"));
            Pick(page, "ColumnSelect6", tb, "c14");
            F<TextBox>(page, "tbxCal").Text = "[c15]*2";
            Call(page, "btnCal_Click");
            Assert.Equal("c14|[c15]*2", Scalar("select concat(cname,'|',seval) from TalbeTra_Calc where tname='" + tb + "'"));
            Pick(page, "ColumnSelect7", tb, "c1");
            Pick(page, "ColumnSelect8", other, "c1");
            F<TextBox>(page, "dtitle").Text = "明细";
            Call(page, "btnLink_Click");
            Assert.Equal(other + "|1", Scalar("select concat(dt,'|',ord) from TalbeTra_Link where mt='" + tb + "'"));
            F<TextBox>(page, "Textbox14").Text = tb;
            F<TextBox>(page, "Textbox15").Text = "3";
            Call(page, "Button11_Click");
            Assert.Equal(3, Convert.ToInt32(Scalar("select days from TalbeTra_LimitTime where tname='" + tb + "'")));
            F<TextBox>(page, "TextBox5").Text = "$";
            Call(page, "Button3_Click");
            Assert.Equal("$", Scalar("select mtype from TalbeTra_money"));
            Assert.Equal("已成功修改货币符号", F<Label>(page, "Msg").Text);

            // The grids list and delete by the id in their cells.
            Call(page, "ButtonP2_Click");
            var code = F<DataGrid>(page, "DataGridcode");
            DataGridItem item = code.Items.Cast<DataGridItem>().First(i => i.Cells[2].Text == tb);
            Call(page, "Datagridcode_DeleteCommand", new DataGridCommandEventArgs(item, item, new CommandEventArgs("Delete", null)));
            Assert.Null(Scalar("select id from TalbeTra_code where tname='" + tb + "'"));
            Assert.False(F<Panel>(page, "Panel1").Visible);
        }

        static void SqlReportBody()
        {
            string tb = NewTable(1), name = NewName();
            Sql("insert into AD_TreeItem (name,odr,ctype,fid) values ('" + name + "',1,200,20)");
            string id = Scalar("select id from AD_TreeItem where name='" + name + "'").ToString();
            var edit = Open<EldaRen.Include.ReportCEdit>("Include/ReportCEdit.aspx", "id=" + id);
            Call(edit, "Page_Load");
            Assert.Equal(name, F<TextBox>(edit, "name").Text);
            F<TextBox>(edit, "info").Text = "select ID, c1, c14 from " + tb + " where c14 > 6";
            F<TextBox>(edit, "serachLabel").Text = "名称";
            F<TextBox>(edit, "serachCol").Text = "c1";
            F<TextBox>(edit, "orderCol").Text = "c14 desc";
            Call(edit, "Button1_Click");
            Assert.Equal("已成功保存记录。", F<Label>(edit, "Msg").Text);

            var list = Open<EldaRen.Include.ReportC>("Include/ReportC.aspx", "");
            Call(list, "Page_Load");
            Assert.Contains(F<DataGrid>(list, "DataGrid1").Items.Cast<DataGridItem>(), i => i.Cells[1].Text == id);

            Func<string, List<string>> run = keyWord =>
            {
                var view = Open<EldaRen.infopath.InfopathSQL>("Include/InfopathSQL.aspx", "id=" + id + "&script=" + name);
                Call(view, "Page_Load");
                Assert.Equal("名称", F<Label>(view, "serachLabel").Text);
                F<TextBox>(view, "serachCol").Text = keyWord;
                Call(view, "Button2_Click");
                return F<DataGrid>(view, "DataGrid1").Items.Cast<DataGridItem>().Select(i => i.Cells[0].Text + i.Cells[2].Text).ToList();
            };
            Assert.Equal(new[] { "110" }, run("甲"));   // where c14 > 6 and c1='甲' order by c14 desc
            Assert.Empty(run("丙"));
            // No where: the search becomes the where part; a group by makes it a having part on havingCol.
            Sql("update AD_TreeItem set info='select c1, ID, c14 from " + tb + "' where id=" + id);
            Assert.Equal(new[] { "乙7" }, run("乙"));
            Sql("update AD_TreeItem set info='select c1, count(*) n, sum(c14) s from " + tb + " group by c1', havingCol='c1', orderCol='' where id=" + id);
            Assert.Equal(new[] { "甲15" }, run("甲"));
            // The search goes before the stored group by or order by; an empty search lists every row.
            Sql("update AD_TreeItem set info='select c1, count(*) n, sum(c14) s from " + tb + " where c14 > 5 group by c1', havingCol='' where id=" + id);
            Assert.Equal(new[] { "甲10" }, run("甲"));
            Sql("update AD_TreeItem set info='select c1, ID, c14 from " + tb + " order by c14' where id=" + id);
            Assert.Equal(new[] { "乙7" }, run("乙"));
            Assert.Equal(new[] { "甲5", "乙7", "甲10" }, run(""));
        }

        static void PieChartBody()
        {
            string tb = NewTable(1), name = NewName();
            var add = Open<EldaRen.Include.ChartCADD>("Include/ChartCADD.aspx", "");
            Call(add, "Page_Load");
            F<DropDownList>(add, "tname").SelectedValue = tb;
            Call(add, "ddlTable_SelectedIndexChanged");
            F<DropDownList>(add, "flabel").SelectedValue = "c1";
            F<DropDownList>(add, "fvalue").SelectedValue = "c14";
            F<DropDownList>(add, "ula").SelectedValue = "合计";
            F<TextBox>(add, "name").Text = name;
            F<TextBox>(add, "odr").Text = "3";
            F<CheckBox>(add, "CheckBox1").Checked = true;
            Call(add, "Button1_Click");
            Assert.Equal(tb + "|c1|c14|合计|0|300", Scalar("select concat(tname,'|',flabel,'|',fvalue,'|',ula,'|',fid,'|',ctype) from AD_TreeItem where name='" + name + "'"));

            var list = Open<EldaRen.Include.ChartC>("Include/ChartC.aspx", "");
            Call(list, "Page_Load");
            Assert.Contains(F<DataGrid>(list, "DataGrid1").Items.Cast<DataGridItem>(), i => i.Cells[2].Text == name);

            // The menu item's link (LeftTree) opens the chart: sum per label, or row count for "行数", for a user with access to the table.
            Sql("insert into AD_RoleLists (RoleID,TableID,AccessLevel) select 'Management',id,1 from AD_TreeItem where ename='" + tb + "'");
            Func<string, string, Dictionary<string, string>> chart = (fv, ula) =>
            {
                var page = Open<InfoPath.Include.InfopathDChart>("Include/InfopathDChart.aspx", "tname=" + tb + "&name=" + name + "&fl=c1&fv=" + fv + "&ula=" + HttpUtility.UrlEncode(ula));
                Call(page, "Page_Load");
                Call(page, "Button1_Click");
                Assert.True(page.ClientScript.IsStartupScriptRegistered(page.GetType(), "ChartTools"));
                string file = Directory.GetFiles(page.Server.MapPath("Xmls"), "*.xml").OrderByDescending(File.GetLastWriteTimeUtc).First();
                XDocument xml = XDocument.Load(file);
                Assert.Equal(name, xml.Descendants().First(e => e.Name.LocalName == "Title").Attribute("Text").Value);
                return xml.Descendants().Where(e => e.Name.LocalName == "DataPoint").ToDictionary(e => e.Attribute("AxisXLabel").Value, e => e.Attribute("YValue").Value);
            };
            Assert.Equal(new Dictionary<string, string> { { "甲", "15" }, { "乙", "7" } }, chart("c14", "合计"));
            Assert.Equal(new Dictionary<string, string> { { "甲", "2" }, { "乙", "1" } }, chart("*", "行数"));
            Sql("delete from AD_RoleLists where RoleID='Management' and TableID=(select id from AD_TreeItem where ename='" + tb + "')");
            var denied = Open<InfoPath.Include.InfopathDChart>("Include/InfopathDChart.aspx", "tname=" + tb + "&name=" + name + "&fl=c1&fv=c14&ula=" + HttpUtility.UrlEncode("合计"));
            Call(denied, "Button1_Click");
            Assert.EndsWith("/Inside/Home.aspx", denied.Response.RedirectLocation);
        }

        static void OptionListBody()
        {
            string type = NewName(), entry = NewName();
            Func<string, VelsaTor.Include.EmSystemConfig> config = query =>
            {
                var host = Open<Page>("Include/EsystemConfig.aspx", query);
                var control = (VelsaTor.Include.EmSystemConfig)host.FindControl("EmSystemConfig1");
                Call(control, "Page_Load");
                return control;
            };
            var list = config("");
            F<TextBox>(list, "TextBox3").Text = type;
            Call(list, "Button1_Click");
            string typeId = Scalar("select Melvovex_TalbeTra_Id from Melvovex_TalbeTra_ConfigType where Melvovex_TalbeTra_Ctype='" + type + "'").ToString();
            Assert.Contains(F<ListBox>(list, "ListBox1").Items.Cast<ListItem>(), i => i.Value == typeId);
            F<ListBox>(list, "ListBox1").SelectedValue = typeId;
            Call(list, "ImBtAdd_Click1");
            Assert.EndsWith("/Include/EmConfigEdit.aspx?mode=add&type=" + typeId, list.Response.RedirectLocation);

            var add = Open<WebOCRM.include.EmConfigEdit>("Include/EmConfigEdit.aspx", "mode=add&type=" + typeId);
            Call(add, "Page_Load");
            Assert.Equal(typeId, F<DropDownList>(add, "Melvovex_TalbeTra_Ctype").SelectedValue);
            F<TextBox>(add, "Melvovex_TalbeTra_Name").Text = entry;
            F<TextBox>(add, "Melvovex_TalbeTra_Num").Text = "2.5";
            Call(add, "BtSubmit_Click");
            string id = Scalar("select Melvovex_TalbeTra_Id from Melvovex_TalbeTra_Config where Melvovex_TalbeTra_Name='" + entry + "'").ToString();

            var edit = Open<WebOCRM.include.EmConfigEdit>("Include/EmConfigEdit.aspx", "id=" + id + "&type=" + typeId);
            Call(edit, "Page_Load");
            Assert.Equal("2.50", F<TextBox>(edit, "Melvovex_TalbeTra_Num").Text);
            F<TextBox>(edit, "Melvovex_TalbeTra_Name").Text = entry + "改";
            Call(edit, "BtSubmit_Click");
            Assert.Equal("已成功修改记录", F<Label>(edit, "Msg").Text);
            Call(edit, "Button2_Click");
            Assert.EndsWith("/Include/EsystemConfig.aspx?type=" + typeId, edit.Response.RedirectLocation);

            // Back on the list of that type: the entry is shown and its delete box puts it in the recycle bin.
            var back = config("type=" + typeId);
            DataGridItem row = F<DataGrid>(back, "DataGrid1").Items.Cast<DataGridItem>().Single();
            Assert.Equal(entry + "改", row.Cells[1].Text);
            ((CheckBox)row.FindControl("ChkDelete")).Checked = true;
            Call(back, "BtnDelete_Click1");
            Assert.Equal("Y", Scalar("select DeleteFlag from Melvovex_TalbeTra_Config where Melvovex_TalbeTra_Id=" + id));
            Assert.Empty(F<DataGrid>(back, "DataGrid1").Items);
        }

        static void HelpBody()
        {
            string sname = NewName();
            var add = Open<VelsaTor.Help.Helpedit>("Help/Helpedit.aspx", "mode=add");
            Call(add, "Page_Load");
            F<TextBox>(add, "Melvovex_TalbeTra_title").Text = "报表设置";
            F<TextBox>(add, "Melvovex_TalbeTra_sname").Text = sname;
            F<FredCK.FCKeditorV2.FCKeditor>(add, "Melvovex_TalbeTra_Info").Value = "<b>在菜单中添加 SQL 报表</b>";
            Call(add, "BtNew_Click");
            Assert.Equal("已成功添加记录", F<Label>(add, "msg").Text);
            string id = Scalar("select Melvovex_TalbeTra_Id from Melvovex_TalbeTra_help where Melvovex_TalbeTra_sname='" + sname + "'").ToString();

            var list = Open<VelsaTor.Help.Allhelp>("Help/allhelp.aspx", "");
            list.Session["PageSize"] = 500;
            Call(list, "Page_Load");
            DataGridItem row = F<DataGrid>(list, "DataGrid1").Items.Cast<DataGridItem>().Single(i => i.Cells[1].Text == id);
            Assert.StartsWith("<b>在菜单中", row.Cells[4].Text);
            Assert.EndsWith("...", row.Cells[4].Text);

            var edit = Open<VelsaTor.Help.Helpedit>("Help/Helpedit.aspx", "mode=edit&id=" + id);
            Call(edit, "Page_Load");
            Assert.Equal("<b>在菜单中添加 SQL 报表</b>", F<FredCK.FCKeditorV2.FCKeditor>(edit, "Melvovex_TalbeTra_Info").Value);
            F<FredCK.FCKeditorV2.FCKeditor>(edit, "Melvovex_TalbeTra_Info").Value = "先选 ctype 200 的菜单项";
            Call(edit, "BtEdit_Click");

            var show = Open<VelsaTor.Help.help>("Help/Help.aspx", "id=" + sname);
            Call(show, "Page_Load");
            Assert.Equal("报表设置", F<Label>(show, "Melvovex_TalbeTra_title").Text);
            Assert.Equal("先选 ctype 200 的菜单项", F<Label>(show, "Melvovex_TalbeTra_Info").Text);
        }
    }
}
