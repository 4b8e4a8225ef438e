using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ExcelExportLib;
using Xunit;

namespace ExcelExportLib.Tests
{
    public class ExcelDocumentTests
    {
        static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        static XDocument SaveAndLoad(ExcelDocument doc)
        {
            string fn = Path.GetTempFileName();
            doc.Save(fn);
            XDocument x = XDocument.Load(fn);
            File.Delete(fn);
            return x;
        }

        [Fact]
        public void WritesWorkbookWithCellTypesAndStyles()
        {
            ExcelCellStyle head = ExcelCellStyle.AddCellStyle("Head");
            head.Font.Bold = true;
            head.BacgroundColor = System.Drawing.Color.Yellow;
            head.BackgroundPattern = eBackgroundPattern.Solid;
            ExcelDocument doc = new ExcelDocument();
            ExcelTable t = doc.AddTable("Sheet");
            t.AddColumn(true, 80);
            ExcelRow r = t.AddRow();
            r.AddCell("name").cellStyle = "Head";
            r.AddCell(12.5);
            r.AddCell(25, true);
            r.AddCell(eDateType.Date, new DateTime(2010, 3, 4));
            r.AddCell("site", "http://localhost/");

            XDocument x = SaveAndLoad(doc);
            var data = x.Descendants(Ss + "Data").ToList();
            Assert.Equal(new[] { "String", "Number", "String", "DateTime", "String" }, data.Select(d => (string)d.Attribute(Ss + "Type")));
            Assert.Equal(new[] { "name", "12.5", "25%", "2010-03-04T00:00:00", "site" }, data.Select(d => d.Value));
            var cells = x.Descendants(Ss + "Cell").ToList();
            Assert.Equal("Head", (string)cells[0].Attribute(Ss + "StyleID"));
            Assert.Equal("Date", (string)cells[3].Attribute(Ss + "StyleID"));
            Assert.Equal("http://localhost/", (string)cells[4].Attribute(Ss + "HRef"));
            var styleIds = x.Descendants(Ss + "Style").Select(s => (string)s.Attribute(Ss + "ID")).ToList();
            Assert.Contains("Head", styleIds);
            Assert.Contains("Default", styleIds);
            Assert.Equal("Solid", (string)x.Descendants(Ss + "Interior").Single().Attribute(Ss + "Pattern"));

            // an afternoon time keeps its 24-hour form under a 12-hour (AM/PM) culture
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                ExcelDocument pm = new ExcelDocument();
                pm.AddTable("Sheet").AddRow().AddCell(eDateType.Date, new DateTime(2010, 3, 4, 15, 7, 2));
                Assert.Equal("2010-03-04T15:07:02", SaveAndLoad(pm).Descendants(Ss + "Data").Single().Value);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void StylesInheritAndUnusedOnesAreCleanedUp()
        {
            ExcelCellStyle.AddCellStyle("Child", "Default");
            ExcelCellStyle.AddCellStyle("Unused");
            ExcelDocument doc = new ExcelDocument();
            doc.AddTable("T").AddRow().AddCell("x").cellStyle = "Child";
            XDocument x = SaveAndLoad(doc);
            var child = x.Descendants(Ss + "Style").Single(s => (string)s.Attribute(Ss + "ID") == "Child");
            Assert.Equal("Default", (string)child.Attribute(Ss + "Parent"));
            Assert.False(ExcelCellStyle.styles.ContainsKey("Unused"));

            // A later document in the same process still writes date cells after the cleanup.
            ExcelDocument next = new ExcelDocument();
            next.AddTable("T").AddRow().AddCell(eDateType.Time, DateTime.Today);
            Assert.Equal("DateTime", (string)SaveAndLoad(next).Descendants(Ss + "Data").Single().Attribute(Ss + "Type"));
        }

        [Fact]
        public void RowColumnAndCellIndexesSkipAndRejectDuplicates()
        {
            ExcelDocument doc = new ExcelDocument();
            ExcelTable t = doc.AddTable("T");
            Assert.Throws<ArgumentException>(() => doc.AddTable("T"));
            t.AddRow();
            t.SkipRow();
            Assert.Equal(3, t.AddRow().index);
            t.AddRow(7);
            Assert.Equal(8, t.AddRow().index);
            Assert.Throws<SystemException>(() => t.AddRow(7));
            t.AddColumn(2, false, 10);
            Assert.Throws<SystemException>(() => t.AddColumn(2, false, 10));
            ExcelRow r = t.GetRowAtIndex(3);
            r.SkipCell(2);
            Assert.Equal(3, r.AddCell("c").index);
            Assert.Throws<SystemException>(() => r.AddCell(3, new ExcelCell("d")));
            ExcelCell used = r.AddCell("e");
            Assert.Throws<ArgumentException>(() => t.AddRow().AddCell(used));
            var rows = SaveAndLoad(doc).Descendants(Ss + "Row").Select(e => (int)e.Attribute(Ss + "Index")).ToList();
            Assert.Equal(new[] { 1, 3, 7, 8, 9 }, rows);
        }
    }
}
