/*
 * Shows and replaces the file attached to one database record. The query string names the table
 * (Tname), the column (ColumnName) and the row (id). On the first load the button captions are
 * read from the dictionary in Session["Langs"], and the stored file name becomes a link into the
 * DataGridUpLoad folder. An upload saves the file in that folder and writes its name into the same
 * column. The back buttons redirect to the list page or the edit page, passing Tname and id along.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;

using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
namespace InfoPath.DataGridTemplete
{
	/// <summary>
	/// 主要是用于文件的显示已经文件的显示处理页面
	/// </summary>
	public class GridContentFile : System.Web.UI.Page
	{
		/// <summary>
		/// 页面表单form1
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		/// <summary>
		/// 文件链接HyperLink1
		/// </summary>
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		/// <summary>
		/// 显示lblMsg
		/// </summary>
		protected System.Web.UI.WebControls.Label lblMsg;
		/// <summary>
		/// 返回按钮btnBackList
		/// </summary>
		protected System.Web.UI.WebControls.Button btnBackList;
		/// <summary>
		/// 编辑界面返回按钮btnBackEdit
		/// </summary>
		protected System.Web.UI.WebControls.Button btnBackEdit;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				//变换按钮的语言
                btnBackList.Text = Langs.GetLang("BackList", (Dictionary<string, string>)Session["Langs"]);
                btnBackEdit.Text = Langs.GetLang("BackEdit", (Dictionary<string, string>)Session["Langs"]);
                // Session["Langs"] must already hold a dictionary with the keys BackList, BackEdit
                // and Upload, because GetLang throws when one is missing.
                btnUpLoad.Text = Langs.GetLang("Upload", (Dictionary<string, string>)Session["Langs"]);

				if(!string.IsNullOrEmpty(Request.QueryString["id"]))
				{
					// LoadFile reads id, Tname and ColumnName from the query string itself rather
					// than using its parameter.
					LoadFile(Request.QueryString["id"]);
				}
			}
		}


		#region 自己添加的代码
		/// <summary>
		/// 文件上传HttpPostedFile HttpPostedFile
		/// </summary>
		protected System.Web.UI.WebControls.FileUpload FileUpload1;
		/// <summary>
		/// 将文件保存到相关的位置上去btnUpLoad
		/// </summary>
		protected System.Web.UI.WebControls.Button btnUpLoad;
		/// <summary>
		/// 样式css1
		/// </summary>
		protected InfoPath.Include.Css Css1;

		protected void btnUpLoad_Click(object sender, System.EventArgs e)
		{
			if(!string.IsNullOrEmpty(Request.QueryString["id"]))
			{
				// A missing file or a blocked extension returns silently, leaving the message
				// label unchanged.
				if(!FileUpload1.HasFile || IsBlockedFile(FileUpload1.FileName))
				{
					return;
				}
				// The file is stored under the name the client sent, so a file already in the
				// folder with that name is replaced.
				FileUpload1.SaveAs(Server.MapPath(".")+"/DataGridUpLoad/"+FileUpload1.FileName);	

				//下面会去设置sql语句
				string strSql = "update ["+SqlName(Request.QueryString["Tname"])+"] set ["+SqlName(Request.QueryString["ColumnName"])+"] ='"+SqlValue(FileUpload1.FileName)+"' where id='"+SqlValue(Request.QueryString["id"])+"'";
				// SqlName doubles ] inside the brackets and SqlValue doubles quotes. For example,
				// Tname=Doc]s becomes [Doc]]s] and id=a'b becomes 'a''b'.
				OleDbHelper.ExecuteNonQuery(Db.Conn,strSql);

				//显示处理成功的信息
				lblMsg.Text = Langs.GetLang("OK",(Dictionary<string, string>)Session["Langs"])+Langs.GetLang("Upload", (Dictionary<string, string>)Session["Langs"]);

			}
		}
		#endregion


		/// <summary>
		/// 用于显示文件的
		/// </summary>
		/// <param name="id"></param>
		private void LoadFile(string id)
		{
			//获取文件名
			string fileName = "select ["+SqlName(Request.QueryString["ColumnName"])+"] from ["+SqlName(Request.QueryString["Tname"])+"] where id='"+SqlValue(Request.QueryString["id"])+"'";
			string rel = OleDbHelper.ExecuteScalar(Db.Conn,fileName).ToString();
			HyperLink1.Text = rel;
			// Replacing FilePath with "" inside itself gives an empty string, so the link is the
			// relative path DataGridUpLoad/<name>. It resolves against the page's folder, the same
			// folder btnUpLoad saves into.
			HyperLink1.NavigateUrl = HttpContext.Current.Request.FilePath.Replace(HttpContext.Current.Request.FilePath,"")+"DataGridUpLoad/"+rel;
		}

		/// <summary>
		/// 判断文件是否为服务器可执行的类型
		/// </summary>
		private static bool IsBlockedFile(string fileName)
		{
			// Trailing dots and spaces are trimmed before the check, so "x.aspx. " is checked as
			// ".aspx".
			string name = fileName.TrimEnd('.', ' ');
			// Any colon in the name blocks it outright.
			if(name.IndexOf(':') >= 0)
			{
				return true;
			}
			// The extension is lowercased so that ".ASPX" matches the list.
			string ext = System.IO.Path.GetExtension(name).ToLowerInvariant();
			string[] blocked = { ".aspx", ".asp", ".ascx", ".ashx", ".asmx", ".asa", ".asax", ".axd", ".cer", ".cdx", ".config", ".cs", ".vb", ".master", ".svc", ".soap", ".rem", ".shtml", ".shtm", ".stm", ".cshtml", ".vbhtml", ".php", ".xamlx", ".htr", ".idc", ".resx", ".browser", ".skin", ".sitemap" };
			// Any extension not in the list, and a name with no extension, is allowed.
			return Array.IndexOf(blocked, ext) >= 0;
		}

		/// <summary>
		/// 转义SQL中的表名或列名
		/// </summary>
		private static string SqlName(string name)
		{
			// Null passes through unchanged, and the concatenation then adds nothing for it.
			return name == null ? null : name.Replace("]", "]]");
		}

		/// <summary>
		/// 转义SQL中的字符串值
		/// </summary>
		private static string SqlValue(string value)
		{
			// For example, O'Brien becomes O''Brien, which keeps the value inside the quoted
			// literal.
			return value == null ? null : value.Replace("'", "''");
		}


		/// <summary>
		/// 返回
		/// </summary>

		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			//返回原先列表页面
			Response.Redirect("GridContent.aspx?Tname="+Request.QueryString["Tname"]);

		}

		/// <summary>
		/// 返回编辑界面
		/// </summary>

		protected void btnBackEdit_Click(object sender, System.EventArgs e)
		{
			//返回编辑界面
			Response.Redirect("GridContentAdd.aspx?mode=edit&Tname="+Request.QueryString["Tname"]+"&id="+Request.QueryString["id"]);

		}

	
	}
}
