/*
 * Lets the signed-in user change password, skin, grid page size, pager style and language. Most
 * button handlers put the chosen value into session state and also write it to the user's AD_User
 * row, matched on the UserName held in Session["Name"]. Citysearch, for example, reads
 * Session["PageSize"] back. Captions are filled from the session language dictionary only on the
 * first request, not on postbacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Web.UI;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Constants;
namespace InfoPath.Inside
{
	public class UserConfig : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected InfoPath.Include.Css Css1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label PassWord;
		protected System.Web.UI.WebControls.Label lbchangePassword;
		protected System.Web.UI.WebControls.TextBox ps1;
		protected System.Web.UI.WebControls.Label lbagain;
		protected System.Web.UI.WebControls.TextBox ps2;
		protected System.Web.UI.WebControls.Button btnPsw;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Label Skin;
		protected System.Web.UI.WebControls.Label lbcss;
		protected System.Web.UI.WebControls.DropDownList ddlCss;
		protected System.Web.UI.WebControls.Button btnCss;
		protected System.Web.UI.WebControls.Image Image3;
		protected System.Web.UI.WebControls.Label PageSize;
		protected System.Web.UI.WebControls.Label lballpage;
		protected System.Web.UI.WebControls.DropDownList ddlPage1;
		protected System.Web.UI.WebControls.Button btnPage;
		protected System.Web.UI.WebControls.Button btnPageDefault;
		protected System.Web.UI.WebControls.Image Image5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList ddlPagerButtons;
		protected System.Web.UI.WebControls.Button btnPagerButtons;
		protected System.Web.UI.WebControls.Image Image4;
		protected System.Web.UI.WebControls.Label Lang;
		protected System.Web.UI.WebControls.Label lang1;
		protected System.Web.UI.WebControls.DropDownList ddlLang;
		protected System.Web.UI.WebControls.Button btnLang;
		protected System.Web.UI.WebControls.Label Msg;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				this.InitLang();
			}
		}
		/// <summary>
		/// Every caption comes from the dictionary in Session["Langs"], and several controls share
		/// one key: btnPsw, btnLang, btnCss, btnPage and btnPagerButtons all show "btnSubmit".
		/// Page_Load calls this only when the request is not a postback, so a language change shows
		/// up on the next fresh load of the page.
		/// </summary>
		private void InitLang()
		{
			Dictionary<string, string> dic = (Dictionary<string, string>)Session["Langs"];
			this.PassWord.Text = Langs.GetLang("PassWord", dic);
			this.Skin.Text = Langs.GetLang("Skin", dic);
			this.PageSize.Text = Langs.GetLang("PageSize", dic);
			this.lballpage.Text = Langs.GetLang("PageSize", dic);
			this.Lang.Text = Langs.GetLang("titLanguage", dic);
			this.lang1.Text = Langs.GetLang("titLanguage", dic);
			this.lbchangePassword.Text = Langs.GetLang("changePassword", dic);
			this.lbagain.Text = Langs.GetLang("again", dic);
			this.btnPsw.Text = Langs.GetLang("btnSubmit", dic);
			this.btnLang.Text = Langs.GetLang("btnSubmit", dic);
			this.lbcss.Text = Langs.GetLang("Style", dic);
			this.btnCss.Text = Langs.GetLang("btnSubmit", dic);
			this.btnPagerButtons.Text = Langs.GetLang("btnSubmit", dic);
			this.btnPage .Text = Langs.GetLang("btnSubmit", dic);
			this.btnPageDefault .Text = Langs.GetLang("DefaultValue", dic);
			this.Label1.Text = Langs.GetLang("PageType", dic);
			this.Label2.Text = Langs.GetLang("PageType", dic);
		}
		protected void btnCss_Click(object sender, System.EventArgs e)
		{
			Session["Css"]	= ddlCss.SelectedValue;
			// Session["Name"] must be set; if it is null, ToString throws before the update runs.
			PageDBUtil.UpdateColumn("AD_User", "Css", Session["Css"].ToString(), "UserName", Session["Name"].ToString());
		}

		protected void btnLang_Click(object sender, System.EventArgs e)
		{
			// The one-argument GetLang result is stored where InitLang later casts it to
			// Dictionary<string, string>, so it must be of that type or the cast throws.
			Session["Langs"] = Langs.GetLang(ddlLang.SelectedValue);
			PageDBUtil.UpdateColumn("AD_User", "Lang", ddlLang.SelectedValue, "UserName", Session["Name"].ToString());
		}

		protected void btnPage_Click(object sender, System.EventArgs e)
		{
			Session["PageSize"]	= ddlPage1.SelectedValue;
			PageDBUtil.UpdateColumn("AD_User", "PageSize", Session["PageSize"].ToString(), "UserName", Session["Name"].ToString());
		}

		protected void btnPageDefault_Click(object sender, System.EventArgs e)
		{
			// ClearSelection comes first because a DropDownList may not render two selected items.
			// The list must contain an item with value "18", or FindByValue returns null and the
			// assignment throws. Only the session changes here, so the AD_User PageSize column
			// keeps its old value. The int 18 is read the same way as the string btnPage stores,
			// since Convert.ToInt32 accepts both.
			this.ddlPage1.ClearSelection();
			this.ddlPage1.Items.FindByValue("18").Selected	= true;
			Session["PageSize"]	= 18;
		}

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			// Values "1" to "4" map to the four PagerButtons modes. Any other value leaves
			// Session["PagerButtons"] as it was, but the raw value is still saved to AD_User.
			if(ddlPagerButtons.SelectedValue == "1")
				Session["PagerButtons"]= PagerButtons.Numeric;
			if(ddlPagerButtons.SelectedValue == "2")
				Session["PagerButtons"]= PagerButtons.NumericFirstLast;
			if(ddlPagerButtons.SelectedValue == "3")
				Session["PagerButtons"]= PagerButtons.NextPrevious;
			if(ddlPagerButtons.SelectedValue == "4")
				Session["PagerButtons"]= PagerButtons.NextPreviousFirstLast;
			PageDBUtil.UpdateColumn("AD_User", "PagerButtons", ddlPagerButtons.SelectedValue, "UserName", Session["Name"].ToString());
		}

		protected void btnPsw_Click(object sender, System.EventArgs e)
		{
			// Only ps1's length is checked. With "abc" the message shows and nothing is saved.
			// With "abcd" in both boxes, both checks pass and ps2, equal to ps1 by then, becomes
			// the Password column.
			if(this.ps1.Text.ToString().Length<4)
			{
				this.Msg.Text ="密码必须大于3位[The least lenth is 4]";
				return;
			}
			if( this.ps1.Text ==this.ps2.Text)
			{
				Msg.Text="";
				PageDBUtil.UpdateColumn("AD_User", "Password", ps2.Text, "UserName", Session["Name"].ToString());
			}
			else
				this.Msg.Text ="密码不一致[Not Match]";
		}
	}
}
