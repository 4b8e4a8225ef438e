// Stand-in for System.Data.OleDb's data reader: a buffered result (the rows are read before the command's session is let go).
using System.Collections;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly DataTableReader _r;

        internal OleDbDataReader(DataSet result)
        {
            if (result.Tables.Count == 0) result.Tables.Add();
            _r = result.CreateDataReader();
        }

        public override object this[int ordinal] { get { return _r[ordinal]; } }
        public override object this[string name] { get { return _r[name]; } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return _r.FieldCount; } }
        public override bool HasRows { get { return _r.HasRows; } }
        public override bool IsClosed { get { return _r.IsClosed; } }
        public override int RecordsAffected { get { return -1; } }
        public override void Close() { _r.Close(); }
        public override bool Read() { return _r.Read(); }
        public override bool NextResult() { return _r.NextResult(); }
        public override DataTable GetSchemaTable() { return _r.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override string GetName(int ordinal) { return _r.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _r.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return _r.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return _r.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return _r.GetValue(ordinal); }
        public override int GetValues(object[] values) { return _r.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return _r.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return _r.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return _r.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _r.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return _r.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return _r.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return _r.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return _r.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return _r.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return _r.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return _r.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return _r.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return _r.GetString(ordinal); }
    }
}
