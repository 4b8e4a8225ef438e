// Stand-in for System.Data.OleDb's data adapter (Fill only) on the SQL Server (SQLOLEDB) and Jet/ACE Excel providers.
using MySqlConnector;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) : this(new OleDbCommand(selectCommandText, selectConnection)) { }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet) { return Fill(dataSet, "Table"); }

        public int Fill(DataSet dataSet, string srcTable)
        {
            if (!SelectCommand.Connection.IsExcel) return SelectCommand.Run(c => new MySqlDataAdapter(c).Fill(dataSet, srcTable));
            DataTable sheet = SelectCommand.Sheet();
            sheet.TableName = srcTable;
            dataSet.Tables.Add(sheet);
            return sheet.Rows.Count;
        }

        public int Fill(DataTable dataTable)
        {
            if (!SelectCommand.Connection.IsExcel) return SelectCommand.Run(c => new MySqlDataAdapter(c).Fill(dataTable));
            DataTable sheet = SelectCommand.Sheet();
            dataTable.Load(sheet.CreateDataReader());
            return sheet.Rows.Count;
        }

        public void Dispose() { }
    }
}
