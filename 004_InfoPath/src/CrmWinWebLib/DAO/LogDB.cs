/*
 * Writes log rows to three tables through the shared OLE DB connection from Db.Conn. Each public
 * method passes an insert with positional ? markers and its values to Execute, which binds them in
 * order and runs the command under a lock on that connection. Dates are stored as
 * DateTime.Now.ToString(), so their text follows the current culture.
 */
using System;
using CrmWinLib;
using CrmWinLib.DataBases;
using ExcelImportLib;
using System.Data.OleDb;
using System.Data;
using System.Web;
namespace CrmWinWebLib.DAO
{
    public class LogDB
    {
        /// <summary>
        /// 写日志
        /// </summary>
        static public void WriteDBLog(string Message, string LogKey, string Logger)
        {
            // OLE DB binds by position, so the values follow the column order (LogKey first), not
            // this method's parameter order.
            Execute("insert into Log (LogKey,Message,Date,Logger) values (?,?,?,?)",
                LogKey, Message, DateTime.Now.ToString().ToString(), Logger);
        }
        static public void Login(string Loger)
        {
            // This needs a live HTTP request, because outside one HttpContext.Current is null and
            // this line throws.
            Execute("insert into Log_LogLogin (LogTime,Logger,IP) values (?,?,?)",
                DateTime.Now.ToString().ToString(), Loger, HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]);
        }

        static public void WriteDBLog(string LogValue, string LogKey, string Module, string Loger)
        {
            Execute("insert into Log (LogKey,Message,Date,Logger,Module) values (?,?,?,?,?)",
                LogKey, LogValue, DateTime.Now.ToString().ToString(), Loger, Module);
        }
        static public void SqlLog(string id, string LogValue, string LogKey, string Module, string Loger)
        {
            // Single quotes become spaces and question marks become "&nbsp;" in the stored text,
            // so it never matches the original exactly.
            Execute("insert into Log_LogSQL (Id,LogKey,LogValue,LogTime,Logger,Module) values (?,?,?,?,?,?)",
                id, LogKey, LogValue.Replace("'", " ").Replace("?", "&nbsp;"), DateTime.Now.ToString().ToString(), Loger, Module);
        }

        static private void Execute(string sql, params string[] values)
        {
            OleDbConnection conn = Db.Conn;
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            {
                foreach (string value in values)
                {
                    // OLE DB ignores parameter names, and a null value is stored as an empty
                    // string rather than DBNull.
                    cmd.Parameters.AddWithValue("?", value ?? "");
                }
                lock (conn)
                {
                    // Only a connection this call opened is closed again, so a connection left
                    // open elsewhere stays open, and the finally closes it even when the insert
                    // throws.
                    bool wasClosed = conn.State != ConnectionState.Open;
                    if (wasClosed)
                    {
                        conn.Open();
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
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
}
