namespace InfoPath.WebTools
{
    using CrmWinLib.DataBases;
    using CrmWinWebLib.DAO;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Web.UI;

    public class SFDataSource : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string str = Request.QueryString["q"];
            string columnName = Request.QueryString["type"];
            string tableName = Session["lookuptable"].ToString();
            string sql = this.GetSQL(columnName, tableName);
            string content = this.GetData(sql, str);
            Response.Write(content);
        }

        protected string GetData(string sql, string value)
        {
            int index = sql.IndexOf("[");
            int num2 = sql.IndexOf("]");
            string str = sql + " where [" + sql.Substring(index + 1, num2 - index - 1) + "] like '%" + (value ?? string.Empty).Replace("'", "''") + "%'";
            OleDbDataReader reader = OleDbHelper.ExecuteReader(Db.Conn, str);
            string str2 = "new Array(";
            while (reader.Read())
            {
                str2 = str2 + "new Array(\"" + reader[0].ToString() + "\" ),";
            }
            str2 = str2 + "new Array(\" \" ));";
            return str2;
        }

        protected string GetSQL(string columnName, string tableName)
        {
            string sql = "select 'select ['+ ValueColumn +'] from ['+ BindTable +']  ' as backsql from [GridTable] where tname='" + (tableName ?? string.Empty).Replace("'", "''") + "' and ColumnName='" + (columnName ?? string.Empty).Replace("'", "''") + "'";
            try
            {
                object obj2 = OleDbHelper.ExecuteScalar(Db.Conn, sql);
                if (obj2 == null)
                {
                    return "";
                }
                return obj2.ToString();
            }
            catch (Exception exception)
            {
                LogDB.WriteDBLog(sql + "----" + exception.ToString(), "Exception", "SFDataSource.GetSQL()", "");
                return null;
            }
        }
    }
}
