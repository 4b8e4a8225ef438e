using System.Data.OleDb;
using CrmWinLib.DataBases;
using System.Configuration;
using System.Web;
using CrmWinLib.Validates;
using InfoPath.Entity;

namespace CrmWinWebLib.DAO
{
    /// <summary>
    /// 数据库连接工具类。
    /// </summary>
    public class Db
    {
        /// <summary>
        /// 共用连接对象。
        /// </summary>
        public static OleDbConnection Conn = new OleDbConnection( ConfigurationManager.ConnectionStrings["SqlServer"].ToString() );

        /// <summary>
        /// 事务连接对象。
        /// </summary>
        public static OleDbConnection ConnTran = new OleDbConnection( ConfigurationManager.ConnectionStrings["SqlServer"].ToString() );
    } 
}
