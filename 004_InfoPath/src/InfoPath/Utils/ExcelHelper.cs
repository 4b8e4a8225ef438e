/*
 * Reads the first worksheet, "Sheet1$", of an Excel workbook into ADO.NET tables through OLE DB.
 * The provider is chosen by file extension: Jet 4.0 for .xls and ACE 12.0 for .xlsx, and the first
 * row is treated as column headers. getXldata stores its connection in the static xlConn, and
 * GetExcelSheetNames opens whatever xlConn holds, so xlConn must be set first. getXldata is what
 * sets it. getXlColnames builds on getXldata to return the header captions, and the static fields
 * are shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace InfoPath.Utils
{
    public class ExcelHelper
    {
        private string _excelPath;
        private string _excelExten;
        public static OleDbConnection xlConn;
        static DataTable dt = null;
        public string ExcelPath
        {
            get { return _excelPath; }
            set { _excelPath = value; }
        }
        public string ExcelExten
        {
            get { return _excelExten; }
            set { _excelExten = value; }
        }
        /// <summary>
        /// Matches the extension exactly, including the dot and letter case, so ".XLS" or "xlsx"
        /// falls through and returns an empty string.
        /// </summary>
        static string CreateXlConnectionString(string filePath, string ext)
        {
            string str = string.Empty;
            if (ext == ".xls")
                str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + filePath + ";Extended Properties=\"Excel 8.0;HDR=YES;\"";
            else
                if (ext == ".xlsx")
                    str = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source= " + filePath + ";Extended Properties=\"Excel 12.0;HDR=YES;\"";
            return str;
        }
        /// <summary>
        /// Picks the provider by a case-insensitive check of the path's ending. IMEX=1 is added
        /// only for .xls files. If neither ending matches, nothing is filled, and reading Tables[0]
        /// then throws.
        /// </summary>
        public static DataTable ReadExcel(string strFilePath)
        {
            OleDbDataAdapter odda;
            OleDbConnection Conn;
            DataSet ds = new DataSet();
            try
            {
                string strConn = "";
                if (strFilePath.EndsWith("xls", StringComparison.OrdinalIgnoreCase))
                {
                    strConn = " Provider = Microsoft.Jet.OLEDB.4.0 ;Data Source = " + strFilePath + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1';";
                }
                else if (strFilePath.EndsWith("xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    strConn = " Provider = Microsoft.ACE.OLEDB.12.0 ;Data Source = " + strFilePath + ";Extended Properties=\"Excel 12.0;HDR=YES;\"";
                }
                if (strConn != "")
                {
                    Conn = new OleDbConnection(strConn);
                    Conn.Open();
                    DataTable worksheets = Conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                    string strExcel = " SELECT * FROM [Sheet1$]";

                    odda = new OleDbDataAdapter(strExcel, Conn);
                    // Names the filled table "[Sheet1$]"; it is the only table in ds, so it is
                    // what Tables[0] returns.
                    odda.Fill(ds, "[Sheet1$]");
                    Conn.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Key and value of each entry are both the column caption, which with HDR=YES is the
        /// header cell text. For example, headers "Name" and "Age" give the entries (Name, Name)
        /// and (Age, Age).
        /// </summary>
        public static List<DictionaryEntry> getXlColnames(string excelPath, string excelExten)
        {
            List<DictionaryEntry> list = null;
            DataSet ds = new DataSet();
            ds = getXldata(excelPath, excelExten);
            try
            {
                list = new List<DictionaryEntry>();
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    list.Add(new DictionaryEntry(dc.Caption, dc.Caption));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
            return list;
        }

        public static DataSet getXldata(string excelPath, string excelExten)
        {
            // Replaces the shared static connection on every call, so GetExcelSheetNames
            // afterwards reads this workbook.
            xlConn = new OleDbConnection(CreateXlConnectionString(excelPath, excelExten));
            string sheetName = "Sheet1$";
            string xlsql = string.Format("select * from [{0}]", sheetName);
            OleDbCommand cmd = new OleDbCommand(xlsql, xlConn);
            cmd.Connection = xlConn;
            DataSet ds = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter();

            try
            {
                xlConn.Open();
                cmd.CommandType = CommandType.Text;
                da.SelectCommand = cmd;
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes even when Fill throws, leaving xlConn closed so GetExcelSheetNames can
                // open it again.
                xlConn.Close();
            }
            return ds;
        }
        public static string[] GetExcelSheetNames()
        {
            try
            {
                xlConn.Open();
                // Each row of the Tables schema supplies one name from its TABLE_NAME column; the
                // result is kept in the static dt.
                dt = xlConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                string[] excelSheets = new string[dt.Rows.Count];
                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }
                return excelSheets;
            }
            finally
            {
                xlConn.Close();
            }
        }
    }
}
