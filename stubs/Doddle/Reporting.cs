// Stand-in for Doddle.Reporting: a DataTable report written as an HTML table (Excel and Word open it too).
using System.Data;
using System.IO;
using System.Web;

namespace Doddle.Reporting
{
    public interface IReportSource
    {
        DataTable GetTable();
    }

    public static class ReportBuilder
    {
        public static IReportSource ToReportSource(this DataTable table)
        {
            return new DataTableReportSource(table);
        }

        private class DataTableReportSource : IReportSource
        {
            private readonly DataTable table;
            public DataTableReportSource(DataTable table) { this.table = table; }
            public DataTable GetTable() { return table; }
        }
    }

    public class Report
    {
        public Report(IReportSource source)
        {
            Source = source;
        }

        public IReportSource Source { get; private set; }
    }
}

namespace Doddle.Reporting.Writers
{
    public class HtmlReportWriter
    {
        public void WriteReport(Report report, TextWriter writer)
        {
            DataTable table = report.Source.GetTable();
            writer.WriteLine("<html" + HtmlAttributes + "><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /></head><body>");
            writer.WriteLine("<table border=\"1\">");
            writer.Write("<tr>");
            foreach (DataColumn col in table.Columns)
                writer.Write("<th>" + HttpUtility.HtmlEncode(col.Caption) + "</th>");
            writer.WriteLine("</tr>");
            foreach (DataRow row in table.Rows)
            {
                writer.Write("<tr>");
                foreach (DataColumn col in table.Columns)
                    writer.Write("<td>" + HttpUtility.HtmlEncode(row[col].ToString()) + "</td>");
                writer.WriteLine("</tr>");
            }
            writer.WriteLine("</table></body></html>");
            writer.Flush();
        }

        protected virtual string HtmlAttributes { get { return ""; } }
    }

    /// <summary>HTML 表格，带 Office 命名空间，Excel 直接打开。</summary>
    public class ExcelReportWriter : HtmlReportWriter
    {
        protected override string HtmlAttributes
        {
            get { return " xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\""; }
        }
    }
}
