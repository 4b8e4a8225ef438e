using System;
using System.Collections;
using System.Linq;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using ChartControl = System.Web.UI.DataVisualization.Charting.Chart;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>Multi-series and drill-down charts, sending messages, the inbox's pages and trash.</summary>
    public class ChartDrillAndMessageTests
    {
        [Fact]
        public void MultiSeriesChartDrawsEachSeriesSql()
        {
            string n = NewName();
            int id = AddChart(n, "MultiSeries", "select 'A' as x, 3 as y union all select 'B', 5", "select 'A' as x, 7 as z", "");
            OleDbHelper.ExecuteNonQuery(Db.Conn, "update Report_Chart set SQL3='', xField2='x', yFields1='y', yFields2='z', Series1='甲', Series2='乙', SeriesType2='Line' where ID=" + id);
            string page = SiteHost.Instance.Request("Chart/MultiSeriesChart.aspx", "ID=" + id);
            Assert.Contains("<caption>甲</caption><tr><th>x</th><th>y</th></tr><tr><td>A</td><td>3</td></tr><tr><td>B</td><td>5</td></tr>", page);
            Assert.Contains("<caption>乙</caption><tr><th>x</th><th>z</th></tr><tr><td>A</td><td>7</td></tr></table>", page);
            // The seeded menu item (ctype 301, MultiSeries) names a chart that draws.
            string seeded = Scalar("select ename from AD_TreeItem where ctype=301 and fvalue='MultiSeries'").ToString();
            Assert.Contains("<caption>菜单项数</caption>", SiteHost.Instance.Request("Chart/MultiSeriesChart.aspx", "ID=" + seeded));
        }

        [Fact]
        public void ClickChartDrillsDownIntoTheClickedItem()
        {
            int id = AddChart(NewName(), "Click", "select 'A' as x, 3 as y union all select 'B', 5", "",
                "select * from (select 'A' as x, 'a1' as d, 1 as v union all select 'A', 'a2', 2 union all select 'B', 'b1', 9) t");
            string page = SiteHost.Instance.Request("Chart/ClickChart.aspx", "ID=" + id);
            Assert.Contains("__doPostBack(", page);
            Assert.Contains("\">A</a></td><td>3</td>", page);   // the main chart's items post back
            Run(nameof(ClickBody));
        }

        [Fact] public void MessageIsSentAsReplyAndReadDecrypted() { Run(nameof(SendBody)); }
        [Fact] public void InboxPagesAndMovesTickedMessagesToTrash() { Run(nameof(InboxBody)); }

        static void Run(string body) { SiteHost.Instance.Run(typeof(ChartDrillAndMessageTests), body); }
        static string NewName() { return "M" + Guid.NewGuid().ToString("N").Substring(0, 10); }
        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }
        static T F<T>(object owner, string name) { return SiteHost.Field<T>(owner, name); }

        static int AddChart(string name, string pageType, string sql1, string sql2, string detail)
        {
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Report_Chart (ChartName, ChartTitle, ChartType, PageType, BackColor, Width, Height, SQL1, SQL2, DetailSQL1, xField1, otherFields1, SeriesType1) values ('"
                + name + "', 'title', 'Column', '" + pageType + "', '#FFFFFF', '600', '400', '" + sql1.Replace("'", "''") + "', '" + sql2.Replace("'", "''") + "', '" + detail.Replace("'", "''") + "', 'x', 'd', 'Pie')");
            return Convert.ToInt32(Scalar("select max(ID) from Report_Chart where ChartName='" + name + "'"));
        }

        /// <summary>A session whose user is a fresh name, so that its inbox holds only this test's messages.</summary>
        static Hashtable UserSession(string name) { Hashtable s = SiteHost.AdminSession(); s["Name"] = name; s["PageSize"] = 2; return s; }

        static void ClickBody()
        {
            string id = Scalar("select max(ID) from Report_Chart where PageType='Click' and ChartTitle='title'").ToString();
            var chart = SiteHost.Page<ReportChart.Charts.ClickChart>("Chart/ClickChart.aspx", "ID=" + id, null, true);
            chart.GetType().GetMethod("Chart1_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(chart, new object[] { chart, new ImageMapEventArgs("A") });
            ChartControl detail = F<ChartControl>(chart, "Chart2");
            Assert.Equal("A", detail.Titles[0].Text);
            Assert.Equal(new[] { "a1:1", "a2:2" }, detail.Series["v"].Points.Select(p => p.XValue + ":" + p.YValues[0]).ToArray());
            Assert.Equal(SeriesChartType.Pie, detail.Series[0].ChartType);
            Assert.Equal(2, F<ChartControl>(chart, "Chart1").Series["y"].Points.Count);

            // an item without a label drills into every detail row
            var all = SiteHost.Page<ReportChart.Charts.ClickChart>("Chart/ClickChart.aspx", "ID=" + id, null, true);
            all.GetType().GetMethod("Chart1_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(all, new object[] { all, new ImageMapEventArgs("") });
            Assert.Equal(3, F<ChartControl>(all, "Chart2").Series["v"].Points.Count);
        }

        static void SendBody()
        {
            string n = NewName();
            var add = SiteHost.Page<InfoPath.Message.addmsg>("Message/addmsg.aspx", "type=Re&from=" + n + "&title=" + n, SiteHost.AdminSession());
            SiteHost.Call(add, "Page_Load");
            Assert.Equal(n, F<TextBox>(add, "Melvovex_TalbeTra_To").Text);
            Assert.Equal("Re:" + n, F<TextBox>(add, "Melvovex_TalbeTra_Title").Text);
            F<FredCK.FCKeditorV2.FCKeditor>(add, "FCKeditor1").Value = "机密内容";
            F<CheckBox>(add, "Encrypt").Checked = true;
            F<TextBox>(add, "TM1").Text = "k1234567";
            SiteHost.Call(add, "btnSubmit_Click");
            Assert.Equal("密码和向量须为8位数字或字母", F<Label>(add, "Msg").Text);
            F<TextBox>(add, "TM2").Text = "v7654321";
            SiteHost.Call(add, "btnSubmit_Click");
            Assert.Contains("Inbox.aspx", add.Response.RedirectLocation);
            int id = Convert.ToInt32(Scalar("select Melvovex_TalbeTra_Id from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_To='" + n
                + "' and Melvovex_TalbeTra_From='admin' and Melvovex_TalbeTra_Status='act' and Melvovex_TalbeTra_IsChecked='N' and Melvovex_TalbeTra_Title='Re:" + n + "'"));

            var inbox = SiteHost.Page<InfoPath.Message.Inbox>("Message/Inbox.aspx", "", UserSession(n), true);
            SiteHost.Call(inbox, "Page_Load");
            Assert.Equal("Re:" + n, ((HyperLink)F<DataGrid>(inbox, "DataGrid1").Items[0].Cells[1].Controls[0]).Text);
            var info = SiteHost.Page<InfoPath.Message.Info>("Message/Info.aspx", "id=" + id, UserSession(n));
            SiteHost.Call(info, "Page_Load");
            Assert.Equal("admin", F<Label>(info, "Melvovex_TalbeTra_From").Text);
            Assert.NotEqual("机密内容", F<FredCK.FCKeditorV2.FCKeditor>(info, "FCKeditor1").Value);
            F<TextBox>(info, "TM1").Text = "k1234567";
            F<TextBox>(info, "TM2").Text = "v7654321";
            SiteHost.Call(info, "Button4_Click");
            Assert.Equal("机密内容", F<FredCK.FCKeditorV2.FCKeditor>(info, "FCKeditor1").Value);
            Assert.Equal("Y", Scalar("select Melvovex_TalbeTra_IsChecked from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Id=" + id));
        }

        static void InboxBody()
        {
            string n = NewName();
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Melvovex_TalbeTra_Message (Melvovex_TalbeTra_From, Melvovex_TalbeTra_To, Melvovex_TalbeTra_Status, Melvovex_TalbeTra_Title) values "
                + "('admin', '" + n + "', 'act', '" + n + "1'), ('admin', '" + n + "', 'act', '" + n + "2')");
            var inbox = SiteHost.Page<InfoPath.Message.Inbox>("Message/Inbox.aspx", "", UserSession(n), true);
            SiteHost.Call(inbox, "Page_Load");
            DataGrid grid = F<DataGrid>(inbox, "DataGrid1");
            Func<string[]> titles = () => grid.Items.Cast<DataGridItem>().Select(i => ((HyperLink)i.Cells[1].Controls[0]).Text).ToArray();
            Assert.Equal(new[] { n + "2" }, titles());   // one message a page (half of PageSize 2)
            grid.GetType().GetMethod("OnPageIndexChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridPageChangedEventArgs(null, 1) });
            Assert.Equal(new[] { n + "1" }, titles());

            ((CheckBox)grid.Items[0].FindControl("CKB")).Checked = true;
            SiteHost.Call(inbox, "ButtonDelAll_Click");
            Assert.Equal("del", Scalar("select Melvovex_TalbeTra_Status from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Title='" + n + "1'"));
            Assert.Equal("act", Scalar("select Melvovex_TalbeTra_Status from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Title='" + n + "2'"));
            Assert.Equal(0, grid.CurrentPageIndex);   // the emptied last page steps back

            // emptying the trash from a later page shows it from its first page
            grid.CurrentPageIndex = 1;
            typeof(InfoPath.Message.Inbox).GetMethod("ImageButton1_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(inbox, new object[] { inbox, new ImageClickEventArgs(0, 0) });
            Assert.Equal(0, grid.CurrentPageIndex);
            Assert.Null(Scalar("select Melvovex_TalbeTra_Status from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Title='" + n + "1'"));
        }
    }
}
