/*
 * Builds one SQL Server CREATE TABLE statement by appending a fixed list of column definitions to
 * a string, runs it on the connection in Db.Conn through OleDbHelper.ExecuteNonQuery, and then
 * writes a log entry naming the new table. The caller supplies only the table name; the column
 * set, types and order are the same on every call.
 */
using CrmWinLib.DataBases;
using System.Data.OleDb;
using CrmWinWebLib.DAO;
namespace InfoPath.DAO
{
	public class CreateTable
	{
		/// <summary>
		/// TableName is joined into the statement text exactly as given, so it must already be a
		/// name the database accepts for a new table.
		/// </summary>
		public static void DataFormatA1(string TableName)
		{

            // The opening parenthesis of the column list is carried by the next fragment, and each
            // fragment begins with a space so the pieces do not run together.
            string strSql = "create table  " + TableName;
            // IDENTITY (1, 1) makes the database number rows itself, starting at 1 and adding 1
            // per row, so inserts must not supply this column.
            strSql += " ( 自动编号  [int] IDENTITY (1, 1) NOT NULL,";
             // ID is, with the identity column, one of only two NOT NULL columns, so every insert
             // has to give it a value.
             strSql += " ID nvarchar (50) NOT null,";
            strSql += " c1 nvarchar (150)  null,";
            strSql += " c2 nvarchar (50) null,";
            strSql += " c3 nvarchar (50) null,";
            strSql += " c4 nvarchar (50) null,";
            strSql += " c5 nvarchar (50) null,";
            strSql += " c6 nvarchar (50) null,";
            strSql += " c7 nvarchar (50) null,";
            strSql += " c8 nvarchar (50) null,";
            strSql += " c9 nvarchar (50) null,";
            strSql += " c10 nvarchar (50) null,";
            strSql += " c11 nvarchar (50) null,";
            strSql += " c12 nvarchar (50) null,";
            strSql += " c13 nvarchar (50) null,";
            // The c columns change type in blocks: c14 to c21 are float, c22 to c25 datetime, c26
            // to c30 text again and c31 to c34 float.
            strSql += " c14 float  null,";
            strSql += " c15 float  null,";
            strSql += " c16 float  null,";
            strSql += " c17 float  null,";
            strSql += " c18 float  null,";
            strSql += " c19 float  null,";
            strSql += " c20 float  null,";
            strSql += " c21 float  null,";
            strSql += " c22 datetime  null,";
            strSql += " c23 datetime  null,";
            strSql += " c24 datetime  null,";
            strSql += " c25 datetime  null,";
            strSql += " c26 nvarchar (50) null,";
            strSql += " c27 nvarchar (50) null,";
            strSql += " c28 nvarchar (50) null,";
            strSql += " c29 nvarchar (50) null,";
            strSql += " c30 nvarchar (50) null,";
            strSql += " c31 float  null,";
            strSql += " c32 float  null,";
            strSql += " c33 float  null,";
            strSql += " c34 float  null,";

            // lu1 to lu4 are 150 characters wide, while c31i to c34i are 50-character text columns
            // beside the float columns c31 to c34.
            strSql +=" lu1 nvarchar (150)  null,";
	        strSql +=" lu2 nvarchar (150)  null,";
	        strSql +=" lu3 nvarchar (150)  null,";
            strSql +=" lu4 nvarchar (150)  null,";
	        strSql +=" c31i nvarchar (50) null,";
	        strSql +=" c32i nvarchar (50) null,";
	        strSql +=" c33i nvarchar (50) null,";
            strSql +=" c34i nvarchar (50) null,";

            strSql += " str1 nvarchar (50) null,";
            strSql += " str2 nvarchar (50) null,";
            strSql += " str3 nvarchar (50) null,";
            strSql += " str4 nvarchar (50) null,";


            // Here the pattern is the reverse of c31 to c34: c35 to c40 are text and their
            // i-suffixed partners c35i to c40i are float.
            strSql += " c35 nvarchar (50) null,";
            strSql +=" c36 nvarchar (50)   null,";
	        strSql +=" c37 nvarchar (50)   null,";
	        strSql +=" c38 nvarchar (50)   null,";
	        strSql +=" c39 nvarchar (50)   null,";
	        strSql +=" c40 nvarchar (50)   null,";
            strSql +=" c35i float  null,";
	        strSql +=" c36i float  null,";
	        strSql +=" c37i float  null,";
	        strSql +=" c38i float  null,";
	        strSql +=" c39i float  null,";
	        strSql +=" c40i float  null,";

            // lu5 to lu10 are only 50 characters wide, unlike lu1 to lu4, and cb1 to cb5 are 150
            // wide.
            strSql += " lu5 nvarchar (50)  null,";
            strSql += " lu6 nvarchar (50)  null,";
            strSql += " lu7 nvarchar (50)  null,";
            strSql += " lu8 nvarchar (50)  null,";
            strSql += " lu9 nvarchar (50)  null,";
	       strSql +=" lu10 nvarchar (50)  null,";
	        strSql +=" cb1 nvarchar (150)  null,";
	        strSql +=" cb2 nvarchar (150)  null,";
            strSql +=" cb3 nvarchar (150)  null,";
	        strSql +=" cb4 nvarchar (150)  null,";
	        strSql +=" cb5 nvarchar (150)  null,";


	        // The three ID columns hold at most 20 characters. Lastdate, Checkdate and passdate
	        // are nvarchar rather than datetime, so these dates are stored and compared as text,
	        // and Checkinfo and passinfo allow only 10 characters.
	        strSql +=" ApplicationID nvarchar(20) null,";
	        strSql +=" CorporationID nvarchar(20) null,";
            strSql +=" BranchID nvarchar(20) null,";
	        strSql +=" UserName nvarchar (50) null,";
            strSql += " DepName nvarchar (50) null,";
            strSql += " Lastdate nvarchar (50) null,";
            strSql +=" Checked nvarchar (50) null,";
	        strSql +=" Checkman nvarchar (50) null,";
	        strSql +=" Checkdate nvarchar (50) null,";
            strSql +=" Checkinfo nvarchar (10) null,";
            strSql += " passed nvarchar (50) null,";
	        strSql +=" passman nvarchar (50) null,";
            strSql += " passdate nvarchar (50) null,";
	        strSql +=" passinfo nvarchar (10) null,";
	        strSql +=" 网址 nvarchar (50) Null ,";
	        strSql +=" 邮箱 nvarchar (50) Null ,";
	        // Every fragment up to this one ends in a comma and the last one closes the list with
	        // ")", so a column added at the end must move that parenthesis.
	        strSql +=" 图片 image  Null ,";
            strSql += " 备注 ntext Null )";

            OleDbHelper.ExecuteNonQuery(Db.Conn, strSql);
            // The log call runs after the statement and records the table name with fixed text
            // arguments.
            LogDB.WriteDBLog(TableName, "CrmWin$Add Data", "CrmWinWebLib.DAO.CreateTable.CS","");
		}
         
	}
}
