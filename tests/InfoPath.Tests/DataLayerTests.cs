using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using CrmWinLib.DataBases;
using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
using InfoPath.DAO;
using InfoPath.Entity;
using InfoPath.SubTable;
using InfoPath.Utils;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>
    /// The database layer against the MariaDB of scripts/db.sh (App.config's "SqlServer"):
    /// OleDbHelper on Db.Conn, the T-SQL the stand-in rewrites, the DDL the code emits, LogDB, Langs, ExcelHelper.
    /// </summary>
    public class DataLayerTests
    {
        private static string NewName() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        private static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }

        [Fact]
        public void HelperRunsEachCallOnTheSharedConnectionAndCreateTableDdl()
        {
            string tb = NewName();
            CreateTable.DataFormatA1(tb);   // [int] IDENTITY, nvarchar, float, datetime, image, ntext, Chinese names
            Assert.Equal(2, OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into " + tb + " (ID,c1,c14,备注) values ('a','x',123456789.125,'甲');insert into " + tb + " (ID,c1) values ('b','y')"));
            Assert.Equal(ConnectionState.Closed, Db.Conn.State);
            Assert.Equal(2, Convert.ToInt32(Scalar("select count(*) from [" + tb + "]")));
            Assert.Null(Scalar("select ID from " + tb + " where 1=0"));

            var dr = OleDbHelper.ExecuteReader(Db.Conn, "select top 1 自动编号, c1 from " + tb + " order by 自动编号 desc");
            Assert.True(dr.HasRows && dr.Read());
            Assert.Equal("y", dr["c1"]);
            Assert.Equal(2, dr.GetInt32(0));
            Assert.False(dr.Read());
            dr.Close();

            DataTable t = OleDbHelper.ExecuteDataset(Db.Conn, "select * from " + tb + " order by ID").Tables[0];
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal(123456789.125, Convert.ToDouble(t.Rows[0]["c14"]));   // float is 8-byte as in SQL Server
            Assert.Equal("甲", t.Rows[0]["备注"]);

            Assert.Equal(2, OleDbHelper.ExecuteList(Db.Conn, "update " + tb + " set c2='1' where ID='a'; update " + tb + " set c2='2' where ID='b';"));
            Assert.Equal(0, OleDbHelper.ExecuteList(Db.Conn, "update " + tb + "_missing set c2='1'"));
            Assert.ThrowsAny<Exception>(() => OleDbHelper.ExecuteNonQuery(Db.Conn, "update " + tb + "_missing set c2='1'"));
            Assert.True(Convert.ToInt32(Scalar("select count(*) from Log where Module='OleDbHelper.ExecuteNonQuery()' and Message like '%" + tb + "_missing%'")) >= 2);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from Log where LogKey='CrmWin$Add Data' and Message='" + tb + "'")));
        }

        [Fact]
        public void CommandsRunWhileAReaderIsOpenAndAnOpenConnectionIsLeftOpen()
        {
            string tb = NewName();
            OleDbHelper.ExecuteNonQuery(Db.Conn, "create table " + tb + " (id int, v nvarchar(10))");
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into " + tb + " values (1,'a'),(2,'b')");
            var dr = OleDbHelper.ExecuteReader(Db.Conn, "select id from " + tb + " order by id");
            int rows = 0;
            while (dr.Read())
            {
                rows++;
                Assert.Equal(1, OleDbHelper.ExecuteNonQuery(Db.Conn, "update " + tb + " set v='z' where id=" + dr["id"]));
                var inner = OleDbHelper.ExecuteReader(Db.Conn, "select v from " + tb + " where id=" + dr["id"]);
                Assert.True(inner.Read() && (string)inner["v"] == "z");
            }
            dr.Close();
            Assert.True(dr.IsClosed);
            Assert.Equal(2, rows);
            DataTable loaded = new DataTable();   // PageDBUtil's DataTable.Load and GridView's DataSource = reader
            loaded.Load(OleDbHelper.ExecuteReader(Db.Conn, "select * from " + tb));
            Assert.Equal(2, loaded.Rows.Count);
            Assert.Equal(2, OleDbHelper.ExecuteReader(Db.Conn, "select * from " + tb).Cast<object>().Count());

            Db.Conn.Open();
            Scalar("select 1");
            Assert.Equal(ConnectionState.Open, Db.Conn.State);
            Db.Conn.Close();
        }

        [Theory]
        [InlineData("select ISNULL(null,'b')", "b")]
        [InlineData("select DATEDIFF(day,'2024-01-01 23:00','2024-01-03 01:00')", "2")]
        [InlineData("select DATEDIFF(dd, '2024-01-03', '2024-01-01')", "-2")]
        [InlineData("select DATEDIFF(month,'2024-01-31','2024-03-01')", "2")]
        [InlineData("select DATEDIFF(year,'2023-12-31','2024-01-01')", "1")]
        [InlineData("select datepart(year,'2024-05-03') * 100 + datepart(month,'2024-05-03')", "202405")]
        [InlineData("select DATEDIFF(day, GETDATE(), getdate())", "0")]
        [InlineData("select LTRIM(STR(ISNULL(null,0))) + '年' + LTRIM(STR(COALESCE(7.6,0))) + '月'", "0年8月")]
        [InlineData("select '['+v+']--['+ w +']' as man from (select 'a' v, 2 w) x", "[a]--[2]")]
        [InlineData("select 'select ['+ v +'] from ['+ t +']  ' as backsql from (select 'c' v, 'T' t) x", "select [c] from [T]  ")]
        [InlineData("select  SUBSTRING('abcdef', 1,2)+'...' as info", "ab...")]
        [InlineData("select N'中' + 'x'", "中x")]
        [InlineData("select top 1 v from (select 1 v union select 3 union select 2) x order by v desc", "3")]
        [InlineData("select count(*) from (select top 2 v from (select 1 v union select 3 union select 2) y) x", "2")]
        [InlineData("select [a]]b] + 1 from (select 1 as [a]]b]) [中文 表]", "2")]
        [InlineData("select count(*) - count(*) from dbo.Util_Lang", "0")]
        [InlineData("select 'it''s;+' + 'x'", "it's;+x")]
        public void TSqlIsTranslated(string sql, string expected)
        {
            Assert.Equal(expected, Scalar(sql).ToString());
        }

        [Fact]
        public void AdminSubAddAndGridTableDdl()
        {
            string tb = NewName() + "]子";
            typeof(AdminSubAdd).GetMethod("AddSUB", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new AdminSubAdd(), new object[] { "从表", tb, "Master" });
            string q = "[" + tb.Replace("]", "]]") + "]";
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into " + q + " (ID) values ('1')");
            DataRow r = OleDbHelper.ExecuteDataset(Db.Conn, "select * from " + q).Tables[0].Rows[0];
            Assert.Equal("Y", r["IsPublic"]);   // CONSTRAINT [DF_..] DEFAULT (N'Y')
            Assert.True(Math.Abs(((DateTime)r["CreateDate"] - DateTime.Now).TotalMinutes) < 5);   // DEFAULT (getdate())

            GridTable g = new GridTable("", "金额") { Tname = tb, ColumnType = "float", LabelMSG = "金额", ColumnSize = "8", Width = 1, OrderNum = 1 };
            Assert.Equal(1, g.Add());   // INSERT INTO [GridTable] ...; Alter Table [..] ADD [金额] float
            OleDbHelper.ExecuteNonQuery(Db.Conn, "update " + q + " set 金额=123456789.125");
            Assert.Equal(123456789.125, Convert.ToDouble(Scalar("select 金额 from " + q)));
        }

        [Fact]
        public void LogDbAndLangs()
        {
            string msg = @"C:\x\'y " + Guid.NewGuid();   // "?" parameters and literals both keep backslashes, as on SQL Server
            LogDB.WriteDBLog(msg, "Test", "DataLayerTests");
            Assert.Equal("Test|DataLayerTests", Scalar("select LogKey + '|' + Logger from Log where Message='" + msg.Replace("'", "''") + "'"));

            OleDbHelper.ExecuteNonQuery(Db.Conn, "delete from Util_Lang where keyname='oledb_test'");
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Util_Lang (keyname,Vcn,Ven) values ('oledb_test','测试','test')");
            var lang = Langs.GetLang("1");
            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from Util_Lang")), lang.Count);
            Assert.Equal("测试", lang["oledb_test"]);
            Assert.Equal("test", Langs.GetLang("oledb_test", "3"));
        }

        [Fact]
        public void ExcelHelperReadsSheetsOfAWorkbook()
        {
            string path = Path.Combine(Path.GetTempPath(), NewName() + ".xlsx");
            WriteXlsx(path, new[] { new[] { "名称", "Qty" }, new[] { "苹果", "3" } });
            DataTable t = ExcelHelper.ReadExcel(path);
            Assert.Equal("名称", t.Columns[0].ColumnName);
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("苹果", t.Rows[0]["名称"]);
            Assert.Equal(3.0, Convert.ToDouble(t.Rows[0]["Qty"]));

            Assert.Equal(2, ExcelHelper.getXlColnames(path, ".xlsx").Count);
            Assert.Equal(new[] { "Sheet1$" }, ExcelHelper.GetExcelSheetNames());
            File.Delete(path);
        }

        // A minimal .xlsx: one sheet "Sheet1", text in inline strings, numbers as numbers.
        private static void WriteXlsx(string path, string[][] rows)
        {
            StringBuilder data = new StringBuilder();
            foreach (string[] row in rows)
            {
                data.Append("<row>");
                foreach (string v in row)
                {
                    double d;
                    data.Append(double.TryParse(v, out d) ? "<c><v>" + v + "</v></c>" : "<c t=\"inlineStr\"><is><t>" + v + "</t></is></c>");
                }
                data.Append("</row>");
            }
            string main = "http://schemas.openxmlformats.org/", rel = main + "officeDocument/2006/relationships";
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                Action<string, string> add = (name, xml) =>
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml);
                };
                add("[Content_Types].xml", "<Types xmlns=\"" + main + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                add("_rels/.rels", "<Relationships xmlns=\"" + main + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", "<workbook xmlns=\"" + main + "spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + main + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + main + "spreadsheetml/2006/main\"><sheetData>" + data + "</sheetData></worksheet>");
            }
        }
    }
}
