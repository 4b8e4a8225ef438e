using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using CrmWinWebLib.Constants;
using InfoPath.Entity;

namespace InfoPath.Message
{
	/// <summary>
	/// 写短消息 (type=New)，或回复 (type=Re，收件人为 from，标题为 Re:title)。勾选加密时正文以 DES 加密，
	/// 密码 TM1 和向量 TM2 各 8 位，收件人在 Info.aspx 用同样的密码和向量解密。
	/// </summary>
	public class addmsg : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected InfoPath.Include.Css Css1;
		protected Label lblTo;
		protected TextBox Melvovex_TalbeTra_To;
		protected Label lblTitle;
		protected TextBox Melvovex_TalbeTra_Title;
		protected Label lblContent;
		protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
		protected CheckBox Encrypt;
		protected Label Label7;
		protected TextBox TM1;
		protected Label LM2;
		protected TextBox TM2;
		protected Button btnSubmit;
		protected Button btnBack;
		protected Label Msg;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
				lblTo.Text = Langs.GetLang("msgTo", langs);
				lblTitle.Text = Langs.GetLang("Title", langs);
				lblContent.Text = Langs.GetLang("Content", langs);
				Encrypt.Text = Langs.GetLang("msgEncrypt", langs);
				Label7.Text = Langs.GetLang("PassWord", langs);
				LM2.Text = Langs.GetLang("msgIV", langs);
				btnSubmit.Text = Langs.GetLang("btnSubmit", langs);
				btnBack.Text = Langs.GetLang("Back", langs);
				if (Request.QueryString["type"] == "Re")
				{
					Melvovex_TalbeTra_To.Text = Request.QueryString["from"];
					Melvovex_TalbeTra_Title.Text = "Re:" + Request.QueryString["title"];
				}
			}
		}

		protected void btnSubmit_Click(object sender, EventArgs e)
		{
			string info = FCKeditor1.Value;
			if (Encrypt.Checked)
			{
				if (TM1.Text.Length != 8 || TM2.Text.Length != 8)
				{
					Msg.Text = Langs.GetLang("msgKeyLength", (Dictionary<string, string>)Session["Langs"]);
					return;
				}
				info = EncryptString(info, TM1.Text, TM2.Text);
			}
			ParamSql.Execute("insert into Melvovex_TalbeTra_Message (Melvovex_TalbeTra_From,Melvovex_TalbeTra_To,Melvovex_TalbeTra_Status,Melvovex_TalbeTra_Email,"
				+ "Melvovex_TalbeTra_Title,Melvovex_TalbeTra_Info,Melvovex_TalbeTra_IsChecked,Melvovex_TalbeTra_Time) values (?,?,'act',?,?,?,'N',?)",
				Session["Name"].ToString(), Melvovex_TalbeTra_To.Text, ((Employee)Session["Employee"]).Email, Melvovex_TalbeTra_Title.Text, info, DateTime.Now.ToString());
			Response.Redirect("Inbox.aspx");
		}

		private string EncryptString(string Value, string key, string key1)
		{
			System.Security.Cryptography.DESCryptoServiceProvider provider = new System.Security.Cryptography.DESCryptoServiceProvider();
			System.Security.Cryptography.ICryptoTransform encrypto = provider.CreateEncryptor(System.Text.Encoding.UTF8.GetBytes(key), System.Text.Encoding.UTF8.GetBytes(key1));
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(Value);
			return System.Convert.ToBase64String(encrypto.TransformFinalBlock(bytes, 0, bytes.Length));
		}

		protected void btnBack_Click(object sender, EventArgs e)
		{
			Response.Redirect("Inbox.aspx");
		}
	}
}
