/*
 * Loads the interface text for one language from the Util_Lang table. Each row holds a keyname and
 * one value column per language, and an index string from "0" to "6" picks the column. The first
 * GetLang reads every pair for one language into a dictionary, which pages cast back from
 * Session["Langs"]. The second looks a key up in such a dictionary. The third queries the database
 * for one key each time it is called. Any index outside "0"–"6" falls back to the same column as
 * "1".
 */
using System;
using System.Collections.Generic;

using CrmWinLib.DataBases;
using System.Data.OleDb;
using System.Web;
using CrmWinWebLib.DAO;

//这个类是用来取系统的多语言支持的字符的
namespace CrmWinWebLib.Constants
{
	/// <summary>
	/// 多语言和获取多语言设置的类
	/// 这些语言一般会存储在Session的变量中，给相关页面进行调用			
	/// </summary>
	public class Langs 
	{
		/// <summary>
		/// 获取某种系统语言，这些语言是可以自己定义的
		/// 最好让系统管理员定义一个语言的选择，比如默认的就选择成0,如果是简体中文的就是1
		/// 繁体中文的就是2，英文的就是3，法文的4..等等，
		/// </summary>
		/// <param name="index">0表示默认，1:表示简体中文，2:表示繁体中文，3:表示英文，
		/// 4:表示法文,5:表示日文，6表示其他待定</param>
		/// <returns>返回内存中的一个字典，这样可以存在session中供调用</returns>
		public static Dictionary<string, string> GetLang(string index)
		{
			//定义一个OledbDataReader，用于记录下取得所有键值对
			OleDbDataReader rs;
			//定义一个字典
			Dictionary<string, string> rel = new Dictionary<string, string>();

			// The index maps to a column: "0" is Vdf, "1" is Vcn, "2" is Vtw, "3" is Ven, "4" is
			// Vfn, "5" is Vja and "6" is Vot. Any other value, including null or "7", reads Vcn.
			if (index == "0")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vdf as value from Util_Lang  ");
			else if (index == "1")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vcn as value from Util_Lang  ");
			else if (index == "2")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vtw as value from Util_Lang  ");
			else if (index == "3")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Ven as value from Util_Lang  ");
			else if (index == "4")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vfn as value from Util_Lang  ");
			else if (index == "5")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vja as value from Util_Lang  ");
			else if (index == "6")
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vot as value from Util_Lang  ");
			else
				rs = OleDbHelper.ExecuteReader(Db.Conn,"select keyname,Vcn as value from Util_Lang  ");

			// The query has no WHERE, so the dictionary gets one entry for each row of Util_Lang.
			while (rs.Read())
			{
				// Dictionary.Add throws ArgumentException if two rows share a keyname. A DBNull
				// value becomes an empty string through ToString.
				rel.Add(rs["keyname"].ToString(), rs["value"].ToString());
			}
			// The reader is closed only after every row has been read.
			rs.Close();

			return rel;
		}
		//--------------------------------------------------------------------------------------------------
		/// <summary>
		/// 这重载的函数可以通过钥匙从那个多语言字典里取得相关的语言，如果页面被调用则用Session变量
		/// </summary>
		/// <param name="key">语言的键</param>
		/// <param name="dict">用于做比较的字典</param>
		/// <returns></returns>
		public static string GetLang(string key, Dictionary<string, string> dict)
		{
			// A missing key throws KeyNotFoundException, a null key throws ArgumentNullException
			// and a null dictionary throws NullReferenceException. Each is written to the log
			// through LogDB and then thrown again to the caller.
			try
			{
				//相关字典是可以传过来的
				return dict[key].ToString();
			}
			catch (Exception e)
			{
				LogDB.WriteDBLog(e.ToString(), "Exception", "GetLang()", "");
				throw e;
			}
		}
		//--------------------------------------------------------------------------------------------------
		/// <summary>
		/// 这重载的函数直接从数据库里按键取得某种语言的文字
		/// </summary>
		/// <param name="key">语言的键</param>
		/// <param name="index">语言的序号，与GetLang(string index)相同</param>
		/// <returns></returns>
		public static string GetLang(string key, string index)
		{
			//转义键里的单引号
			string safeKey = key == null ? null : key.Replace("'", "''");

			// Uses the same index-to-column mapping as the dictionary loader, and doubling single
			// quotes keeps a key such as O'Neil inside the SQL literal as O''Neil.
			switch (index)
			{
				case "0":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vdf from Util_Lang where keyname='" + safeKey + "' ").ToString();
				case "1":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vcn from Util_Lang where keyname='" + safeKey + "' ").ToString();
				case "2":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vtw from Util_Lang where keyname='" + safeKey + "' ").ToString();
				case "3":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Ven from Util_Lang where keyname='" + safeKey + "' ").ToString();
				case "4":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vfn from Util_Lang where keyname='" + safeKey + "' ").ToString();
				case "5":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vja from Util_Lang where keyname='" + safeKey + "' ").ToString();
				case "6":
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vot from Util_Lang where keyname='" + safeKey + "' ").ToString();
				default:
					return OleDbHelper.ExecuteScalar(Db.Conn, "select Vcn from Util_Lang where keyname='" + safeKey + "' ").ToString();
			}
		}
	}
}
