using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>Server charts, SQL charts, static charts, messages and chat.</summary>
    public class ChartTests
    {
        [Fact]
        public void ServerChartsRenderTheirBoundValues()
        {
            string n = NewName();
            int single = AddChart(n, "Single", "", "select 'A' as x, 3 as y union all select 'B', 5", "x", "", "");
            int cross = AddChart(n, "CrossTable", "", "select 'S1' as s, 'A' as x, 1 as y union all select 'S2', 'A', 2 union all select 'S1', 'B', 4", "x", "y", "s");
            string xml = Path.Combine(Path.GetTempPath(), n + ".xml");
            File.WriteAllText(xml, "<NewDataSet><T><x>C</x><y>7</y></T><T><x>D</x><y>9</y></T></NewDataSet>");
            int fromXml = AddChart(n, "", "XML", xml, "x", "", "");

            string page = SiteHost.Instance.Request("Chart/SingleChart.aspx", "ID=" + single);
            Assert.StartsWith("200", page);
            Assert.Contains("<b>" + n + "</b>", page);
            Assert.Contains("<td>A</td><td>3</td>", page);
            Assert.Contains("<td>B</td><td>5</td>", page);
            Assert.Contains("&lt;Y&gt;5&lt;/Y&gt;", page);   // XMLTextBox holds the exported series values

            page = SiteHost.Instance.Request("Chart/CrossTabChart.aspx", "ID=" + cross);
            Assert.Contains("<caption>S1</caption><tr><th>x</th><th>y</th></tr><tr><td>A</td><td>1</td></tr><tr><td>B</td><td>4</td></tr>", page);
            Assert.Contains("<caption>S2</caption><tr><th>x</th><th>y</th></tr><tr><td>A</td><td>2</td></tr></table>", page);

            page = SiteHost.Instance.Request("Chart/SingleChart.aspx", "ID=" + fromXml);
            Assert.Contains("<td>C</td><td>7</td>", page);
            Assert.Contains("<td>D</td><td>9</td>", page);

            // Without an ID the pages draw the seeded charts 1 and 2 (menu items over AD_TreeItem).
            Assert.Contains("<b>菜单项统计</b>", SiteHost.Instance.Request("Chart/SingleChart.aspx", ""));
            Assert.Contains("<b>菜单项类型</b>", SiteHost.Instance.Request("Chart/CrossTabChart.aspx", ""));
        }

        [Fact] public void SqlChartRowsAreExportedImportedAndDeleted() { Run(nameof(SqlChartBody)); }
        [Fact] public void StaticChartIsWrittenListedAndDeleted() { Run(nameof(StaticChartBody)); }
        [Fact] public void MessageIsListedReadDecryptedAndDeleted() { Run(nameof(MessageBody)); }
        [Fact] public void ChatLineIsStored() { Run(nameof(ChatBody)); }

        static void Run(string body) { SiteHost.Instance.Run(typeof(ChartTests), body); }
        static string NewName() { return "C" + Guid.NewGuid().ToString("N").Substring(0, 10); }
        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }
        static int Count(string sql) { return Convert.ToInt32(Scalar(sql)); }
        static T F<T>(object owner, string name) { return SiteHost.Field<T>(owner, name); }

        static int AddChart(string name, string pageType, string dataType, string sql, string x, string y, string group)
        {
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Report_Chart (ChartName, ChartTitle, ChartType, PageType, DataType, BackColor, Width, Height, SQL1, xField1, yFields1, seriesGroupByField1) values ('"
                + name + "', 'title', 'Column', '" + pageType + "', '" + dataType + "', '#FFFFFF', '600', '400', '" + sql.Replace("'", "''") + "', '" + x + "', '" + y + "', '" + group + "')");
            return Count("select max(ID) from Report_Chart where ChartName='" + name + "'");
        }

        /// <summary>The page as its markup builds it (columns, templates, user controls), with the admin session.</summary>
        static T Markup<T>(string path) where T : Page, new() { return SiteHost.Page<T>(path, "", SiteHost.AdminSession(), true); }

        static void Invoke(object target, string handler, EventArgs e)
        {
            try { target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, e }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        static void SqlChartBody()
        {
            string n = NewName();
            string sql = "select 'A' as x, 3 as y where 2 > 1";
            AddChart(n, "Single", "", sql, "x", "", "");
            var list = Markup<InfoPath.Chart.SQLChart>("Chart/SQLChart.aspx");
            list.Session["PageSize"] = 1000;   // the export reads the grid's rows: all on one page
            SiteHost.Call(list, "Page_Load");
            GridView grid = F<GridView>(list, "GridView1");
            int row = grid.Rows.Cast<GridViewRow>().Single(r => r.Cells[0].Text == n).RowIndex;

            SiteHost.Call(list, "btnExcelExp_Click");
            Assert.Contains("ExcelExport.aspx", list.Response.RedirectLocation);
            string file = new DirectoryInfo(list.Server.MapPath("~/ExcelOutput")).GetFiles("*Application.xls", SearchOption.AllDirectories)
                .OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
            Assert.Contains(sql.Replace(">", "&gt;"), File.ReadAllText(file));

            Invoke(list, "GridView1_RowDeleting", new GridViewDeleteEventArgs(row));
            Assert.Equal(0, Count("select count(*) from Report_Chart where ChartName='" + n + "'"));

            var import = Markup<InfoPath.Chart.SQLChart>("Chart/SQLChart.aspx");
            Control upload = F<InfoPath.Include.ExcelImport>(import, "ExcelImport1").FindControl("ExcleUpload");
            byte[] data = File.ReadAllBytes(file);
            HttpPostedFile posted = (HttpPostedFile)Activator.CreateInstance(typeof(HttpPostedFile), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { "charts.xls", "application/vnd.ms-excel", new MemoryStream(data), 0L, (long)data.Length }, null);
            typeof(HttpFileCollection).GetMethod("AddFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(import.Request.Files, new object[] { upload.UniqueID, posted });
            typeof(Page).GetField("isPostBack", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(import, true);   // FileUpload.PostedFile reads only a postback
            SiteHost.Call(import, "FinishImport_Click");
            var back = new ReportChart.Model.Report_Chart(Scalar("select max(ID) from Report_Chart where ChartName='" + n + "'").ToString());
            Assert.Equal(sql, back.SQL1);
            Assert.Equal("Single", back.PageType);
            Assert.Equal("x", back.xField1);
            Assert.Equal("", back.SQL2);
        }

        static void StaticChartBody()
        {
            string n = NewName();
            var tools = SiteHost.Page<InfoPath.Chart.ChartTools>("Chart/ChartTools.aspx", "", SiteHost.AdminSession());
            SiteHost.Call(tools, "Page_Load");
            F<TextBox>(tools, "TextBox2").Text = n;
            F<DropDownList>(tools, "ddlchartType").Items.Add("Pie");
            F<TextBox>(tools, "tbxwidth").Text = "400";
            F<TextBox>(tools, "tbxheight").Text = "300";
            F<TextBox>(tools, "TextBox3").Text = "甲";
            F<TextBox>(tools, "TextBox4").Text = "5";
            F<TextBox>(tools, "TextBox33").Text = "乙";
            F<TextBox>(tools, "TextBox34").Text = "x";   // not a number: left out
            SiteHost.Call(tools, "Button1_Click");
            string fn = (string)Scalar("select Filename from TalbeTra_ChartStatic where Name='" + n + "' and UserName='admin' and width=400 and height=300");
            string xml = File.ReadAllText(tools.Server.MapPath("~/Chart/Xmls/" + fn));
            Assert.Contains("RenderAs=\"Pie\"", xml);
            Assert.Contains("<vc:DataPoint AxisXLabel=\"甲\" YValue=\"5\"/>", xml);
            Assert.DoesNotContain("乙", xml);
            Assert.False(F<System.Web.UI.HtmlControls.HtmlTable>(tools, "mainTable").Visible);
            SiteHost.Call(tools, "Button3_Click");
            Assert.Equal("", F<TextBox>(tools, "TextBox3").Text);

            var list = Markup<InfoPath.Chart.ChartStatic>("Chart/ChartStatic.aspx");
            SiteHost.Call(list, "Page_Load");
            GridViewRow row = F<GridView>(list, "GridView1").Rows.Cast<GridViewRow>().Single(r => r.Cells[0].Text == n);
            ((CheckBox)row.FindControl("CKB")).Checked = true;
            SiteHost.Call(list, "btnDelAll_Click");
            Assert.Equal(0, Count("select count(*) from TalbeTra_ChartStatic where Name='" + n + "'"));
        }

        static void MessageBody()
        {
            string n = NewName();
            var des = new DESCryptoServiceProvider();
            byte[] body = Encoding.UTF8.GetBytes("机密内容");
            string secret = Convert.ToBase64String(des.CreateEncryptor(Encoding.UTF8.GetBytes("k1234567"), Encoding.UTF8.GetBytes("v7654321")).TransformFinalBlock(body, 0, body.Length));
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Melvovex_TalbeTra_Message (Melvovex_TalbeTra_From, Melvovex_TalbeTra_To, Melvovex_TalbeTra_Status, Melvovex_TalbeTra_Title, Melvovex_TalbeTra_Info, Melvovex_TalbeTra_IsChecked) values "
                + "('guest', 'admin', 'act', '" + n + "', '" + secret + "', 'N'), ('guest', 'admin', 'del', '" + n + "old', 'x', 'Y')");
            int id = Count("select Melvovex_TalbeTra_Id from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Title='" + n + "'");

            var inbox = Markup<InfoPath.Message.Inbox>("Message/Inbox.aspx");
            SiteHost.Call(inbox, "Page_Load");
            Func<string[]> titles = () => F<DataGrid>(inbox, "DataGrid1").Items.Cast<DataGridItem>().Select(i => ((HyperLink)i.Cells[1].Controls[0]).Text).ToArray();
            Assert.Contains(n, titles());
            Assert.DoesNotContain(n + "old", titles());

            var info = SiteHost.Page<InfoPath.Message.Info>("Message/Info.aspx", "id=" + id, SiteHost.AdminSession());
            SiteHost.Call(info, "Page_Load");
            Assert.Equal("guest", F<Label>(info, "Melvovex_TalbeTra_From").Text);
            Assert.Equal("Y", Scalar("select Melvovex_TalbeTra_IsChecked from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Id=" + id));
            F<TextBox>(info, "TM1").Text = "short";
            SiteHost.Call(info, "Button4_Click");
            Assert.NotEqual("", F<Label>(info, "Msg").Text);
            F<TextBox>(info, "TM1").Text = "k1234567";
            F<TextBox>(info, "TM2").Text = "v7654321";
            SiteHost.Call(info, "Button4_Click");
            Assert.Equal("机密内容", F<FredCK.FCKeditorV2.FCKeditor>(info, "FCKeditor1").Value);

            Invoke(inbox, "Button3_Click", new ImageClickEventArgs(0, 0));
            Assert.Contains(n + "old", titles());
            Invoke(inbox, "ImageButton1_Click", new ImageClickEventArgs(0, 0));
            Assert.Empty(titles());
            Assert.Equal(1, Count("select count(*) from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Title like '" + n + "%'"));
        }

        static void ChatBody()
        {
            string n = NewName();
            var chat = SiteHost.Page<InfoPath.Chat.ChatRoom>("Chat/ChatRoom.aspx", "", SiteHost.AdminSession());
            F<System.Web.UI.HtmlControls.HtmlTextArea>(chat, "msg").Value = n + " it's";
            F<CheckBox>(chat, "DeptPublic").Checked = true;
            SiteHost.Call(chat, "Button1_Click");
            Assert.Equal(1, Count("select count(*) from TalbeTra_Chat where UserName='admin' and Dept='WeiMan' and Branch='WeiFang' and DeptPublic='Y' and BranchPublic='N' and msg='" + n + " it''s'"));
        }
    }
}
