/*
 * Declares an empty internal class with only a parameterless constructor.
 */
using CrmWinWebLib.DAO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using CrmWinLib.DataBases;
using System.Data.OleDb;

namespace InfoPath.Reports
{
	/// <summary>
	/// ToWord 的摘要说明。
	/// </summary>
	internal class ToWord
	{
		public ToWord()
		{
			
		}
	}
}
