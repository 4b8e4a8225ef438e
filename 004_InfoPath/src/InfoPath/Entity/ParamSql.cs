using System;
using System.Data;
using System.Data.OleDb;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
	/// <summary>
	/// Runs SQL with positional "?" parameters on Db.Conn, for the entity classes.
	/// Values are bound in argument order (OLE DB ignores parameter names); null is bound as NULL.
	/// </summary>
	internal static class ParamSql
	{
		/// <summary>
		/// Returns the number of rows affected.
		/// </summary>
		internal static int Execute(string sql, params object[] values)
		{
			int result = 0;
			Run(sql, values, delegate(OleDbCommand cmd) { result = cmd.ExecuteNonQuery(); });
			return result;
		}

		/// <summary>
		/// Returns the first column of the first row, or null when there is no row.
		/// </summary>
		internal static object Scalar(string sql, params object[] values)
		{
			DataTable dt = Query(sql, values);
			return dt.Rows.Count > 0 && dt.Columns.Count > 0 ? dt.Rows[0][0] : null;
		}

		/// <summary>
		/// Reads every row into a DataTable whose columns are named as in the result.
		/// </summary>
		internal static DataTable Query(string sql, params object[] values)
		{
			DataTable dt = new DataTable();
			Run(sql, values, delegate(OleDbCommand cmd)
			{
				OleDbDataReader dr = cmd.ExecuteReader();
				try
				{
					for (int i = 0; i < dr.FieldCount; i++)
					{
						// A repeated name (e.g. from a join) gets a suffix so the table accepts it.
						string name = dr.GetName(i);
						dt.Columns.Add(dt.Columns.Contains(name) ? name + i : name, typeof(object));
					}
					while (dr.Read())
					{
						object[] row = new object[dr.FieldCount];
						dr.GetValues(row);
						dt.Rows.Add(row);
					}
				}
				finally
				{
					dr.Close();
				}
			});
			return dt;
		}

		private static void Run(string sql, object[] values, Action<OleDbCommand> action)
		{
			OleDbConnection conn = Db.Conn;
			using (OleDbCommand cmd = new OleDbCommand(sql, conn))
			{
				foreach (object value in values)
				{
					cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
				}
				// A connection that was already open is left open, as in LogDB.
				bool wasClosed = conn.State != ConnectionState.Open;
				if (wasClosed)
				{
					conn.Open();
				}
				try
				{
					action(cmd);
				}
				finally
				{
					if (wasClosed)
					{
						conn.Close();
					}
				}
			}
		}
	}
}
