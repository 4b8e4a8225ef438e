using System;
using System.Data;
using System.Data.OleDb;
using CrmWinWebLib.DAO;

namespace CrmWinLib.DataBases
{
	/// <summary>
	/// OleDb数据库操作帮助类。
	/// 所有方法都接收一个连接和一条SQL语句，连接关闭时自己打开，用完后再关上；
	/// 调用前已经打开的连接保持打开，交还给调用者。出错时写日志。
	/// </summary>
	public static class OleDbHelper
	{
		/// <summary>
		/// 执行查询，返回数据读取器，调用者用完后要Close。
		/// </summary>
		public static OleDbDataReader ExecuteReader(OleDbConnection conn, string sql)
		{
			return Execute(conn, sql, "ExecuteReader()", delegate(OleDbCommand cmd) { return cmd.ExecuteReader(); });
		}

		/// <summary>
		/// 执行增、删、改语句，返回受影响的行数。
		/// </summary>
		public static int ExecuteNonQuery(OleDbConnection conn, string sql)
		{
			return Execute(conn, sql, "ExecuteNonQuery()", delegate(OleDbCommand cmd) { return cmd.ExecuteNonQuery(); });
		}

		/// <summary>
		/// 执行查询，返回第一行第一列的值；没有行时返回null。
		/// </summary>
		public static object ExecuteScalar(OleDbConnection conn, string sql)
		{
			return Execute(conn, sql, "ExecuteScalar()", delegate(OleDbCommand cmd) { return cmd.ExecuteScalar(); });
		}

		/// <summary>
		/// 执行查询，返回数据集，结果在Tables[0]。
		/// </summary>
		public static DataSet ExecuteDataset(OleDbConnection conn, string sql)
		{
			return Execute(conn, sql, "ExecuteDataset()", delegate(OleDbCommand cmd)
			{
				DataSet ds = new DataSet();
				new OleDbDataAdapter(cmd).Fill(ds);
				return ds;
			});
		}

		/// <summary>
		/// 执行用分号隔开的一批语句，返回受影响的总行数；出错时返回0（已写日志）。
		/// </summary>
		public static int ExecuteList(OleDbConnection conn, string sql)
		{
			try
			{
				return ExecuteNonQuery(conn, sql);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		//打开连接，执行，出错写日志，最后关上本方法打开的连接
		private static T Execute<T>(OleDbConnection conn, string sql, string method, Func<OleDbCommand, T> run)
		{
			bool wasClosed = conn.State != ConnectionState.Open;
			if (wasClosed)
			{
				conn.Open();
			}
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(sql, conn))
				{
					return run(cmd);
				}
			}
			catch (Exception e)
			{
				//日志本身写不进去时，抛出原来的错误
				try { LogDB.WriteDBLog(e.ToString() + "\r\n" + sql, "Exception", "OleDbHelper." + method, ""); }
				catch (Exception) { }
				throw;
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
