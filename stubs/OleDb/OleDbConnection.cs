// Stand-in for System.Data.OleDb's connection with the SQL Server (SQLOLEDB) and Jet/ACE Excel providers: MariaDB through MySqlConnector, workbooks through ExcelDataReader.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ExcelDataReader;
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// A SQL Server connection is only a logical one: each command takes its own pooled MariaDB
    /// session, so a command may run while a reader from the same connection is still open, as
    /// SQLOLEDB allows. A Jet/ACE connection reads the workbook named by Data Source, one table per sheet.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        private ConnectionState _state = ConnectionState.Closed;
        private DataSet _workbook;
        private string _serverString;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }
        public ConnectionState State { get { return _state; } }

        public void Open()
        {
            if (IsExcel) _workbook = ReadWorkbook();
            _state = ConnectionState.Open;
        }

        public void Close()
        {
            _workbook = null;
            _state = ConnectionState.Closed;
        }

        public void Dispose() { Close(); }

        /// <summary>Only OleDbSchemaGuid.Tables of a workbook: one row per sheet, TABLE_NAME "Sheet1$".</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables || !IsExcel) throw new NotSupportedException("GetOleDbSchemaTable");
            DataTable t = new DataTable("Tables");
            t.Columns.Add("TABLE_NAME");
            t.Columns.Add("TABLE_TYPE");
            foreach (DataTable sheet in Workbook.Tables) t.Rows.Add(sheet.TableName, "TABLE");
            return t;
        }

        private string Get(params string[] keys)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            object v;
            foreach (string key in keys) if (b.TryGetValue(key, out v)) return v.ToString().Trim();
            return null;
        }

        internal bool IsExcel
        {
            get
            {
                string provider = Get("Provider") ?? "";
                return provider.IndexOf("Jet", StringComparison.OrdinalIgnoreCase) >= 0 || provider.IndexOf("ACE", StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        internal DataSet Workbook { get { return _workbook ?? ReadWorkbook(); } }

        /// <summary>Opens a pooled MariaDB session in SQL Server compatible mode.</summary>
        internal MySqlConnection OpenServer()
        {
            if (_serverString == null)
            {
                string[] server = (Get("Data Source", "Server") ?? "127.0.0.1").Split(',');
                MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder
                {
                    Server = server[0].Trim(),
                    Database = Get("Initial Catalog", "Database"),
                    UserID = Get("User ID", "UID"),
                    Password = Get("Password", "PWD"),
                    CharacterSet = "utf8mb4",
                    AllowUserVariables = true,
                    ConvertZeroDateTime = true,
                    GuidFormat = MySqlGuidFormat.None,
                };
                if (server.Length > 1) b.Port = uint.Parse(server[1].Trim());
                _serverString = b.ConnectionString;
            }
            MySqlConnection c = new MySqlConnection(_serverString);
            c.Open();
            using (MySqlCommand mode = new MySqlCommand("SET sql_mode='MSSQL,NO_BACKSLASH_ESCAPES'", c)) mode.ExecuteNonQuery();
            return c;
        }

        // Sheets as tables named "Sheet1$"; with HDR=YES (the default) the first row gives the column names.
        private DataSet ReadWorkbook()
        {
            bool header = (Get("Extended Properties") ?? "").Replace(" ", "").IndexOf("HDR=NO", StringComparison.OrdinalIgnoreCase) < 0;
            DataSet ds = new DataSet();
            using (FileStream s = File.Open(Get("Data Source"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader r = ExcelReaderFactory.CreateReader(s))
            {
                do
                {
                    DataTable t = ds.Tables.Add(r.Name + "$");
                    bool first = true;
                    while (r.Read())
                    {
                        while (t.Columns.Count < r.FieldCount)
                        {
                            object name = first && header ? r.GetValue(t.Columns.Count) : null;
                            string col = name == null || t.Columns.Contains(name.ToString()) ? "F" + (t.Columns.Count + 1) : name.ToString();
                            t.Columns.Add(col, typeof(object));
                        }
                        if (!(first && header))
                        {
                            object[] row = new object[r.FieldCount];
                            for (int i = 0; i < row.Length; i++) row[i] = r.GetValue(i) ?? DBNull.Value;
                            t.Rows.Add(row);
                        }
                        first = false;
                    }
                } while (r.NextResult());
            }
            return ds;
        }
    }
}
