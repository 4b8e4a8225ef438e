using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>
    /// Home offers the workflows to start and lists the instances waiting for the user; the record form's lookup box
    /// loads the suggest script, which asks SFDataSource. Pages are built from their markup; handlers are called directly.
    /// </summary>
    public class HomeAndLookupTests
    {
        [Fact] public void HomeStartsTheSeededWorkflow() { SiteHost.Instance.Run(typeof(HomeAndLookupTests), nameof(StartBody)); }
        [Fact] public void HomeListsWaitingInstanceThroughTwoApprovals() { SiteHost.Instance.Run(typeof(HomeAndLookupTests), nameof(ApproveBody)); }
        [Fact] public void LookupBoxLoadsSuggestAndSFDataSourceAnswers() { SiteHost.Instance.Run(typeof(HomeAndLookupTests), nameof(LookupBody)); }

        static Page Open(string path, string query) { return SiteHost.Page<Page>(path, query, SiteHost.AdminSession(), true); }
        static string Query(string url) { return url.Substring(url.IndexOf('?') + 1); }
        static string State(string id) { return string.Join("|", OleDbHelper.ExecuteDataset(Db.Conn, "select State,Position,NextMan1 from WorkFlowInstance where ContentID='" + id + "'").Tables[0].Rows[0].ItemArray); }

        /// <summary>Fills GridDemo's record form opened with the query and submits it; returns the record's ID.</summary>
        static string Submit(string query)
        {
            Page page = Open("DataGridTemplete/GridContentAdd.aspx", query);
            SiteHost.Call(page, "Page_Load");
            foreach (string[] v in new[] { new[] { "title", "申请" }, new[] { "qty", "2" }, new[] { "price", "3" } }) ((TextBox)page.FindControl(v[0])).Text = v[1];
            SiteHost.Call(page, "btnaddGridContent_Click");
            return SiteHost.Field<string>(page, "ContentID");
        }

        /// <summary>Home's link to the record's approval form (a link's path is relative to Inside/).</summary>
        static HyperLink Waiting(string id)
        {
            Page home = Open("Inside/Home.aspx", "");
            SiteHost.Call(home, "Page_Load");
            return SiteHost.Field<GridView>(home, "GvWfForApprove").Rows.Cast<GridViewRow>().Select(r => (HyperLink)r.Cells[2].Controls[0]).SingleOrDefault(l => l.NavigateUrl.Contains("&id=" + id + "&"));
        }

        static void StartBody()
        {
            Page home = Open("Inside/Home.aspx", "");
            Control start = home.FindControl("FlowForStart1");
            SiteHost.Call(start, "Page_Load");
            GridViewRow row = SiteHost.Field<GridView>(start, "GvWfForStart").Rows[0];
            Assert.Equal("审批单", row.Cells[1].Text);
            string url = ((HyperLink)row.Cells[2].Controls[0]).NavigateUrl;
            Assert.Equal("../DataGridTemplete/GridContentAdd.aspx?mode=add&Tname=GridDemo&wfid=WF01", url);
            Assert.Equal("审批中|1|admin", State(Submit(Query(url))));
        }

        static void ApproveBody()
        {
            string id = Submit("mode=add&Tname=GridDemo&wfid=WF01");
            string ins = OleDbHelper.ExecuteScalar(Db.Conn, "select WFInstanceID from WorkFlowInstance where ContentID='" + id + "'").ToString();
            foreach (int position in new[] { 1, 2 })
            {
                HyperLink link = Waiting(id);
                Assert.Equal("../DataGridTemplete/GridContentAdd.aspx?mode=edit&Tname=GridDemo&id=" + id + "&wfid=WF01&wfinsid=" + ins + "&position=" + position, link.NavigateUrl);
                Page form = Open("DataGridTemplete/GridContentAdd.aspx", Query(link.NavigateUrl));
                SiteHost.Call(form, "Page_Load");
                Control approve = form.FindControl("Approve1");
                Assert.True(approve.Visible);
                SiteHost.Call(approve, "Page_Load");
                SiteHost.Call(approve, "Button1_Click");
            }
            Assert.Equal("存档|3|", State(id));
            Assert.Null(Waiting(id));
        }

        static void LookupBody()
        {
            string tb = "L" + Guid.NewGuid().ToString("N").Substring(0, 10);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into GridTable (Tname,ColumnName,ColumnType,LabelMSG,ItemType,IsLookup,BindTable,ValueColumn,OrderNum) values ('" + tb + "','corp','nvarchar','公司','DAT','Y','AD_Corporation','CorporationName',1)");
            Page form = Open("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=" + tb);
            SiteHost.Call(form, "Page_Load");
            Assert.Equal("../WebTools/SFDataSource.aspx", ((TextBox)form.FindControl("corp")).Attributes["action"]);
            Assert.Contains("<script src=\"../WebTools/suggest.js\">", string.Concat(form.Controls.OfType<System.Web.UI.HtmlControls.HtmlHead>().Single().Controls.OfType<LiteralControl>().Select(c => c.Text)));
            Assert.True(File.Exists(Path.Combine(SiteHost.SiteDir, "WebTools", "suggest.js")));

            // what the script asks as "总" is typed into the box, with the session the form left
            var session = SiteHost.AdminSession();
            session["lookuptable"] = form.Session["lookuptable"];
            Page answer = SiteHost.Page<Page>("WebTools/SFDataSource.aspx", "q=" + HttpUtility.UrlEncode("总") + "&type=corp", session, true);
            MemoryStream sent = new MemoryStream();
            answer.Response.Filter = sent;
            SiteHost.Call(answer, "Page_Load");
            answer.Response.Flush();
            Assert.Equal("new Array(new Array(\"总公司\" ),new Array(\" \" ));", Encoding.UTF8.GetString(sent.ToArray()));
        }

    }
}
