using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using InfoPath.DataGridTemplete;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>Chart view script, printing, the data-range lists, the designer link, forms by name.</summary>
    public class PrintRangeAndViewTests
    {
        [Fact]
        public void StaticChartViewDefinesFinder()
        {
            string page = SiteHost.Instance.Request("Chart/ChartStaticView.aspx", "fn=a.xml&width=400&height=300");
            Assert.Contains("function Finder(xml, width, height)", page);
            Assert.True(page.IndexOf("<div id=\"chart\">") < page.IndexOf("Finder('Xmls/a.xml','400','300');"));
        }

        [Fact] public void GridRecordIsPrinted() { Run(nameof(PrintBody)); }
        [Fact] public void UserRangeListsCascade() { Run(nameof(RangeBody)); }
        [Fact] public void DesignLinkPassesType() { Run(nameof(DesignBody)); }
        [Fact]
        public void FormsHaveTheNamesScriptsUse()
        {
            Assert.Contains("<form name=\"Calendar\"", SiteHost.Instance.Request("Calendar/Calendar.aspx", "selected=2024-05-06&id=c22&formname=Form1"));
            Run(nameof(FormNameBody));
        }

        static void Run(string body) { SiteHost.Instance.Run(typeof(PrintRangeAndViewTests), body); }
        static T F<T>(object owner, string name) { return SiteHost.Field<T>(owner, name); }
        static Page Markup(string path, string query) { return SiteHost.Page<Page>(path, query, SiteHost.AdminSession(), true); }

        static void PrintBody()
        {
            Page page = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=GridDemo");
            SiteHost.Call(page, "Page_Load");
            var output = new MemoryStream();
            page.Response.Filter = output;
            SiteHost.Call(page, "btnPrint_Click");
            page.Response.Flush();
            string html = Encoding.UTF8.GetString(output.ToArray());
            Assert.Contains("<body onload=\"window.print();\">", html);
            Assert.Contains("<select name=\"ddlYear\"", html);
            Assert.Contains("name=\"qty\"", html);
        }

        static void RangeBody()
        {
            Page page = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=GridDemo");
            var content = F<InfoPath.SubTable.SubContent>(page, "SubContent1");
            var range = F<UserRange>(content, "UserRange1");
            Func<string> chosen = () => range.CorpID + "|" + range.BranchID + "|" + range.DeptID + "|" + range.UserID;
            SiteHost.Call(content, "Page_Load");   // level 8: the corporation is fixed
            // each postback: the posted choice is loaded, SubContent fixes the corporation again, then the list's event
            F<DropDownList>(range, "ddlBranch").SelectedValue = "WeiFang";
            SiteHost.Call(content, "Page_Load");
            SiteHost.Call(range, "ddlBranch_SelectedIndexChanged");
            Assert.Equal("HQ|WeiFang|无|无", chosen());
            F<DropDownList>(range, "ddlDept").SelectedValue = "WeiMan";
            SiteHost.Call(content, "Page_Load");
            SiteHost.Call(range, "ddlDept_SelectedIndexChanged");
            F<DropDownList>(range, "ddlUser").SelectedValue = "admin";
            Assert.Equal("HQ|WeiFang|WeiMan|admin", chosen());
        }

        static void DesignBody()
        {
            Page page = Markup("FormTemplete/TempleteList.aspx", "");
            SiteHost.Call(page, "ShowGrid");
            GridViewRow row = F<GridView>(page, "GridView1").Rows.Cast<GridViewRow>().Single(r => r.Cells[1].Text == "LeaveForm");
            Assert.Equal("CrmWinSLLib.aspx?Type=temp&FormName=LeaveForm&FormID=FT01", ((HyperLink)row.Cells[2].Controls[0]).NavigateUrl);
        }

        static void FormNameBody()
        {
            var page = SiteHost.Page<VelsaTor.Infopath.pathedit>("Include/pathedit.aspx", "", SiteHost.AdminSession(), markup: true);
            var attributes = new StringWriter();
            typeof(HtmlForm).GetMethod("RenderAttributes", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page.Controls.OfType<HtmlForm>().Single(), new object[] { new HtmlTextWriter(attributes) });
            Assert.Contains("name=\"Form1\"", attributes.ToString());
        }
    }
}
