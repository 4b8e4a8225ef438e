using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>The help buttons, and an importable export read back.</summary>
    public class HelpAndImportTests
    {
        [Fact] public void HelpButtonsOpenTheirHelp() { SiteHost.Instance.Run(typeof(HelpAndImportTests), nameof(HelpBody)); }
        [Fact] public void ImportableExportImportsBack() { SiteHost.Instance.Run(typeof(HelpAndImportTests), nameof(ImportableBody)); }

        /// <summary>Initialises the page or control as a request does (its OnInit attaches the handlers), clicks its 帮助 button and returns what it wrote.</summary>
        static string ClickHelp(Page page, Control owner)
        {
            owner.GetType().GetMethod("OnInit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { EventArgs.Empty });
            MemoryStream output = new MemoryStream();
            page.Response.Filter = output;
            ((IPostBackEventHandler)SiteHost.Field<ImageButton>(owner, "btHelp")).RaisePostBackEvent("");
            page.Response.Flush();
            return Encoding.UTF8.GetString(output.ToArray());
        }

        static void HelpBody()
        {
            Page report = SiteHost.Page<EldaRen.Include.ReportC>("Include/ReportC.aspx", "", SiteHost.AdminSession(), true);
            Assert.Contains("help.aspx?id=报表设置", ClickHelp(report, report));
            Page chart = SiteHost.Page<EldaRen.Include.ChartC>("Include/ChartC.aspx", "", SiteHost.AdminSession(), true);
            Assert.Contains("help.aspx?id=图表设置", ClickHelp(chart, chart));
            Page config = SiteHost.Page<Page>("Include/EsystemConfig.aspx", "", SiteHost.AdminSession(), true);
            Assert.Contains("help.aspx?id=系统参数设置", ClickHelp(config, config.FindControl("EmSystemConfig1")));
        }

        static void ImportableBody()
        {
            string id = "M" + Guid.NewGuid().ToString("N").Substring(0, 8);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into AD_Application (ApplicationID,ApplicationName,Description,CreateDate) values ('" + id + "','回读','','2020-01-02')");
            var list = SiteHost.Page<InfoPath.Admin.Application>("Admin/Application.aspx", "", SiteHost.AdminSession(), true);
            SiteHost.Call(list, "Page_Load");
            SiteHost.Call(list, "btnExcelExp0_Click");
            string file = list.Server.MapPath("~/ExcelOutput/" + DateTime.Now.ToShortDateString().Replace("/", "-") + "_ApplicationImportable.xls");
            XDocument sheet = XDocument.Load(file);   // as written: row 1 empty, the field names in row 2; other tests' rows left out
            sheet.Descendants(XName.Get("Row", "urn:schemas-microsoft-com:office:spreadsheet")).Where(r => r.Value != "" && !r.Value.Contains("ApplicationID") && !r.Value.Contains(id)).Remove();
            OleDbHelper.ExecuteNonQuery(Db.Conn, "delete from AD_Application where ApplicationID='" + id + "'");

            byte[] body = Encoding.UTF8.GetBytes("--b\r\nContent-Disposition: form-data; name=\"ExcelImport1$ExcleUpload\"; filename=\"in.xls\"\r\n\r\n")
                .Concat(Encoding.UTF8.GetBytes(sheet.ToString())).Concat(Encoding.UTF8.GetBytes("\r\n--b--\r\n")).ToArray();
            var import = SiteHost.Page<InfoPath.Admin.Application>("Admin/Application.aspx", "", SiteHost.AdminSession(), true, body, "multipart/form-data; boundary=b");
            SiteHost.Call(import, "FinishImport_Click");
            Assert.Equal("回读", OleDbHelper.ExecuteScalar(Db.Conn, "select ApplicationName from AD_Application where ApplicationID='" + id + "'"));
            OleDbHelper.ExecuteNonQuery(Db.Conn, "delete from AD_Application where ApplicationID='" + id + "'");
        }
    }
}
