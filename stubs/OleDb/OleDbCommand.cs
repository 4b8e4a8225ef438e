// Stand-in for System.Data.OleDb's command on the SQL Server (SQLOLEDB) and Jet/ACE Excel providers.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// Runs its text, translated from T-SQL (TSql), on a session of its own; readers are buffered.
    /// "?" parameters bind by position, as in OLE DB. On a workbook only "select * from [Sheet$]" is read.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { Parameters = new OleDbParameterCollection(); }
        public OleDbCommand(string cmdText) : this() { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText) { Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery() { return Run(c => c.ExecuteNonQuery()); }

        public object ExecuteScalar() { return Run(c => c.ExecuteScalar()); }

        public OleDbDataReader ExecuteReader()
        {
            DataSet ds = new DataSet();
            if (Connection.IsExcel) ds.Tables.Add(Sheet());
            else Run(c => new MySqlDataAdapter(c).Fill(ds));
            return new OleDbDataReader(ds);
        }

        public void Dispose() { }

        internal T Run<T>(Func<MySqlCommand, T> action)
        {
            if (Connection.IsExcel) throw new NotSupportedException("Only SELECT * FROM [Sheet$] is read from a workbook.");
            using (MySqlConnection c = Connection.OpenServer())
            using (MySqlCommand cmd = new MySqlCommand(TSql.Translate(CommandText), c))
            {
                foreach (OleDbParameter p in Parameters.Items) cmd.Parameters.Add(new MySqlParameter { Value = p.Value ?? DBNull.Value });
                // bound values go as a prepared statement: the client's text escaping would double backslashes, which NO_BACKSLASH_ESCAPES keeps
                if (Parameters.Items.Count > 0) cmd.Prepare();
                return action(cmd);
            }
        }

        internal DataTable Sheet()
        {
            Match m = Regex.Match(CommandText, @"from\s+\[([^\]]+)\]", RegexOptions.IgnoreCase);
            DataTable sheet = m.Success ? Connection.Workbook.Tables[m.Groups[1].Value] : null;
            if (sheet == null) throw new InvalidOperationException("No sheet in the workbook for: " + CommandText);
            return sheet.Copy();
        }
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter(parameterName, value);
            Items.Add(p);
            return p;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }
}
