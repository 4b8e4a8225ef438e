/*
 * Shows one stored message to its sender or recipient and lets the user reply, start a new
 * message, or decrypt the body in place. On first load the message id comes from the id query
 * value or, when that is absent, from GetLast, which picks the newest message for the user under
 * the session Status and direct values. ReadData fills the labels and the editor and marks the
 * message read when the viewer is the recipient.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
namespace InfoPath.Message
{
	public class Info : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected InfoPath.Include.Css Css1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_From;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_To;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_Time;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_Title;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Melvovex_TalbeTra_Email;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox TM1;
		protected System.Web.UI.WebControls.Label LM2;
		protected System.Web.UI.WebControls.TextBox TM2;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DataGrid DataGridFile;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				this.ViewState["Melvovex_TalbeTra_FromStr"] =Melvovex_TalbeTra_From.Text;
				// These are the defaults when no filter is in session yet: Status "act" and
				// direction "to", so GetLast searches messages addressed to the user.
				if(Session["Status"] == null)
				{
					Session["Status"] ="act";
					Session["direct"] ="to";
				}
				if(Request.QueryString["id"] == null)
				{
					// GetLast returns 0 when nothing matches; the method then returns early, no
					// row is read and the labels keep their initial text.
					if(GetLast(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString() )>0)
						this.Melvovex_TalbeTra_From.Text = GetLast(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString()).ToString();
					else
						return;
				}
				else
				{
					Melvovex_TalbeTra_From.Text = Request.QueryString["id"];
				}
				// A non-numeric id query value makes Convert.ToInt32 throw here.
				int id =Convert.ToInt32(Melvovex_TalbeTra_From.Text.ToString());
				ReadData(id);
				
			}
		}
		private void ReadData(int id)
		{
			string strSql,strSqlUpdate="";
			
			strSql="select * from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_Id="+id;
			OleDbDataReader objReader=OleDbHelper.ExecuteReader(Db.Conn,strSql);
			// The row is shown only when the current user is its sender or recipient; with a
			// missing row or any other user, the page fields stay unchanged.
			if(objReader.Read() && (objReader["Melvovex_TalbeTra_From"].ToString() == Session["Name"].ToString() || objReader["Melvovex_TalbeTra_To"].ToString() == Session["Name"].ToString()))
			{
				Melvovex_TalbeTra_From.Text=objReader["Melvovex_TalbeTra_From"].ToString();
				Melvovex_TalbeTra_To.Text = objReader["Melvovex_TalbeTra_To"].ToString(); 
				Melvovex_TalbeTra_Time.Text = objReader["Melvovex_TalbeTra_Time"].ToString(); 
				Melvovex_TalbeTra_Email.Text	= objReader["Melvovex_TalbeTra_Email"].ToString(); 
				Melvovex_TalbeTra_Title.Text=objReader["Melvovex_TalbeTra_Title"].ToString(); 
				FCKeditor1.Value	= objReader["Melvovex_TalbeTra_Info"].ToString(); 
				// Only a view by the recipient while IsChecked is "N" flips it to "Y" and stamps
				// Readtime with the server's current time as text. Later views and the sender's
				// views change nothing.
				if(objReader["Melvovex_TalbeTra_IsChecked"].ToString() == "N" && Melvovex_TalbeTra_To.Text == Session["Name"].ToString() )
				{
					strSqlUpdate="update Melvovex_TalbeTra_Message set Melvovex_TalbeTra_IsChecked='Y',Melvovex_TalbeTra_Readtime='"+DateTime.Now.ToString()+"' where Melvovex_TalbeTra_Id="+id;
					OleDbHelper.ExecuteNonQuery(Db.Conn,strSqlUpdate);
				}
			}
			objReader.Close();
		}
        public int GetLast(string to,string Status,string direct)
        {
            string strSql = "";
            // When direct is "to" the query matches the recipient column; any other value matches
            // the sender column. Single quotes are doubled so a value like a'b stays inside the
            // literal. "top 1" with a descending Id gives the highest id, and 0 signals no match.
            if(direct == "to")
                strSql = "select top 1 Melvovex_TalbeTra_Id from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_To='" + to.Replace("'", "''") + "'  and Melvovex_TalbeTra_Status='" + Status.Replace("'", "''") + "' order by Melvovex_TalbeTra_Id desc";
            else
                strSql = "select top 1 Melvovex_TalbeTra_Id from Melvovex_TalbeTra_Message where Melvovex_TalbeTra_From='" + to.Replace("'", "''") + "'  and Melvovex_TalbeTra_Status='" + Status.Replace("'", "''") + "' order by Melvovex_TalbeTra_Id desc";
            OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn,strSql);
            if(dr.Read())
            {
                int lastId = Convert.ToInt32(dr["Melvovex_TalbeTra_Id"].ToString());
                dr.Close();
                return lastId;
            }
            else
            {
                dr.Close();
                return 0;
            }
        }
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("addmsg.aspx?type=New");
		}

		protected void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("addmsg.aspx?type=Re&from="+Melvovex_TalbeTra_From.Text+"&title="+Melvovex_TalbeTra_Title.Text);
		}
		/// <summary>
		/// The Base64 text is decoded, then DES-decrypted with key and key1 as UTF-8 bytes for the
		/// key and IV, so each must come to 8 bytes or CreateDecryptor throws. FlushFinalBlock
		/// handles the last block and padding and can throw when the key or data is wrong. The
		/// memory buffer is then read back as UTF-8.
		/// </summary>
		private string DecryptString(string Value,string key,string key1)
		{	
			System.Security.Cryptography.DESCryptoServiceProvider provider = new System.Security.Cryptography.DESCryptoServiceProvider();
			System.Security.Cryptography.ICryptoTransform decrypto = provider.CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(key),System.Text.Encoding.UTF8.GetBytes(key1));
			byte[] encryptedBytes = System.Convert.FromBase64String(Value);
			System.IO.MemoryStream memory = new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream stream = new System.Security.Cryptography.CryptoStream(memory,decrypto,System.Security.Cryptography.CryptoStreamMode.Write);
			stream.Write(encryptedBytes, 0,encryptedBytes.Length);
			stream.FlushFinalBlock();
			stream.Close();
			return System.Text.Encoding.UTF8.GetString(memory.ToArray());
		}

		protected void Button4_Click(object sender, System.EventArgs e)
		{
			// Eight characters give the 8 bytes DES needs only when each is a single-byte
			// character. A bad IV length in TM2, non-Base64 editor content or a failed decryption
			// surfaces as an exception whose message goes to Msg.
			if(TM1.Text.Length !=8)
			{
				Msg.Text="请输入8位的密码,必须是数字或字母";
				return;
			}
			try
			{
				FCKeditor1.Value=DecryptString(FCKeditor1.Value,TM1.Text,TM2.Text);
			}
			catch(Exception r)
			{
				Msg.Text =r.Message.ToString();
			}
		}		
	}
}
