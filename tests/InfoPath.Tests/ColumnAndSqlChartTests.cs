using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>Grid table columns (GridTableAdd, the sub-table redirect) and the SQL chart form.</summary>
    public class ColumnAndSqlChartTests
    {
        [Fact] public void GridColumnAddedEditedAndShownInTheRecordForm() { SiteHost.Instance.Run(typeof(ColumnAndSqlChartTests), nameof(GridColumnBody)); }
        [Fact] public void SqlChartAddedEditedAndDrawn() { SiteHost.Instance.Run(typeof(ColumnAndSqlChartTests), nameof(SqlChartBody)); }

        static T Markup<T>(string path, string query) where T : Page, new() { return SiteHost.Page<T>(path, query, SiteHost.AdminSession(), true); }
        static T F<T>(object owner, string name) { return SiteHost.Field<T>(owner, name); }
        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }
        static string NewName() { return "H" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        static void GridColumnBody()
        {
            string master = NewName(), tb = NewName();
            var host = Markup<InfoPath.SubTable.GridTableSubAdd>("SubTable/GridTableSubAdd.aspx", "Tname=" + master);
            var sub = F<InfoPath.SubTable.AdminSubAdd>(host, "AdminSubAdd1");
            F<TextBox>(sub, "tbxSubDetail").Text = tb;
            F<TextBox>(sub, "tbxSubDescrip").Text = "从表" + tb;
            SiteHost.Call(sub, "btnSubAdd_Click");
            Assert.Equal("/DataGridTemplete/GridTableList.aspx?Tname=" + master, host.Response.RedirectLocation);

            var add = Markup<InfoPath.DataGridTemplete.GridTableAdd>("DataGridTemplete/GridTableAdd.aspx", "mode=add&FormName=" + tb + "&IsSameColumnName=Y");
            SiteHost.Call(add, "Page_Load");
            F<TextBox>(add, "LabelMSG").Text = "数量";
            F<TextBox>(add, "ColumnName").Text = "qty";
            F<DropDownList>(add, "ColumnType").SelectedValue = "int";
            SiteHost.Call(add, "btnSubmit_Click");
            Assert.Equal("/DataGridTemplete/GridTableList.aspx?Tname=" + tb, add.Response.RedirectLocation);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into [" + tb + "] (ID, qty) values ('a', 3)");   // the column exists in MariaDB
            Assert.Equal(3, Convert.ToInt32(Scalar("select qty from [" + tb + "]")));

            string id = Scalar("select ID from GridTable where Tname='" + tb + "' and ColumnName='qty'").ToString();
            var edit = Markup<InfoPath.DataGridTemplete.GridTableAdd>("DataGridTemplete/GridTableAdd.aspx", "mode=edit&id=" + id + "&FormName=" + tb);
            SiteHost.Call(edit, "Page_Load");
            Assert.Equal("数量", F<TextBox>(edit, "LabelMSG").Text);
            Assert.Equal("int", F<DropDownList>(edit, "ColumnType").SelectedValue);
            F<TextBox>(edit, "LabelMSG").Text = "件数";
            F<TextBox>(edit, "OrderNum").Text = "x";
            SiteHost.Call(edit, "btnSubmit_Click");                       // not a number: nothing saved
            Assert.Null(edit.Response.RedirectLocation);
            F<TextBox>(edit, "OrderNum").Text = "2";
            SiteHost.Call(edit, "btnSubmit_Click");
            Assert.Equal("件数|2", string.Join("|", OleDbHelper.ExecuteDataset(Db.Conn, "select LabelMSG, OrderNum from GridTable where ID=" + id).Tables[0].Rows[0].ItemArray));

            var form = Markup<InfoPath.DataGridTemplete.GridContentAdd>("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=" + tb);
            SiteHost.Call(form, "Page_Load");
            Assert.Equal("int", ((TextBox)form.FindControl("qty")).CssClass);
            Assert.Contains(F<PlaceHolder>(form, "ListView1").Controls.OfType<Label>(), l => l.Text.EndsWith(">件数</td>"));
        }

        static void SqlChartBody()
        {
            string n = NewName();
            var list = Markup<InfoPath.Chart.SQLChart>("Chart/SQLChart.aspx", "");
            SiteHost.Call(list, "btnaddApplication_Click");
            Assert.Equal("/Chart/SQLChartAdd.aspx?mode=add", list.Response.RedirectLocation);

            var add = Markup<InfoPath.Chart.SQLChartAdd>("Chart/SQLChartAdd.aspx", "mode=add");
            SiteHost.Call(add, "Page_Load");
            ((TextBox)add.FindControl("ChartName")).Text = n;
            ((TextBox)add.FindControl("SQL1")).Text = "select 'A' as x, 3 as y";
            ((TextBox)add.FindControl("xField1")).Text = "x";
            SiteHost.Call(add, "btnSubmit_Click");
            Assert.Equal("/Chart/SQLChart.aspx", add.Response.RedirectLocation);
            string id = Scalar("select ID from Report_Chart where ChartName='" + n + "'").ToString();

            list = Markup<InfoPath.Chart.SQLChart>("Chart/SQLChart.aspx", "");
            list.Session["PageSize"] = 1000;
            SiteHost.Call(list, "Page_Load");
            GridViewRow row = F<GridView>(list, "GridView1").Rows.Cast<GridViewRow>().Single(r => r.Cells[0].Text == n);
            Assert.Equal("SQLChartAdd.aspx?mode=edit&ID=" + id, ((HyperLink)row.Cells[4].Controls[0]).NavigateUrl);

            var edit = Markup<InfoPath.Chart.SQLChartAdd>("Chart/SQLChartAdd.aspx", "mode=edit&ID=" + id);
            SiteHost.Call(edit, "Page_Load");
            Assert.Equal("Single|600", ((TextBox)edit.FindControl("PageType")).Text + "|" + ((TextBox)edit.FindControl("Width")).Text);
            ((TextBox)edit.FindControl("SQL1")).Text = "select 'B' as x, 5 as y";
            SiteHost.Call(edit, "btnSubmit_Click");

            var chart = Markup<ReportChart.Charts.SingleChart>("Chart/SingleChart.aspx", "ID=" + id);
            SiteHost.Call(chart, "Page_Load");
            Assert.Contains("<X>B</X>", F<TextBox>(chart, "XMLTextBox").Text);
            Assert.Contains("<Y>5</Y>", F<TextBox>(chart, "XMLTextBox").Text);
        }
    }
}
