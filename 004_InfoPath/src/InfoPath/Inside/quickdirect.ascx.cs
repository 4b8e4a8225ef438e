namespace InfoPath.Inside
{
    using CrmWinWebLib.Constants;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class quickdirect : UserControl
    {
        protected DropDownList ddlQuickDirect;
        protected Label lblQuickDirect;

        protected void ddlQuickDirect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ddlQuickDirect.SelectedValue == "Webserver")
            {
                Response.Redirect("../tools/Webserver.aspx");
            }
            if (this.ddlQuickDirect.SelectedValue == "Canvas")
            {
                Response.Redirect("../tools/Canvas.aspx");
            }
            if (this.ddlQuickDirect.SelectedValue == "UserConfig")
            {
                Response.Redirect("../Inside/UserConfig.aspx");
            }
            if (this.ddlQuickDirect.SelectedValue == "chatroom")
            {
                Response.Redirect("../chat/chatroom.aspx");
            }
            if (this.ddlQuickDirect.SelectedValue == "addchart")
            {
                Response.Redirect("../Chart/ChartTools.aspx");
            }
            if (this.ddlQuickDirect.SelectedValue == "viewchart")
            {
                Response.Redirect("../Chart/ChartStatic.aspx");
            }
            if (this.ddlQuickDirect.SelectedValue == "note")
            {
                Response.Redirect("../Include/WelRedi.aspx?Tname=DontDelete_Notes&ctype=6&name=%E5%85%AC%E5%91%8A%E9%80%9A%E7%9F%A5");
            }
            if (this.ddlQuickDirect.SelectedValue == "SMS")
            {
                Response.Redirect("../Message/BoxFrame.htm");
            }
            if (this.ddlQuickDirect.SelectedValue == "File")
            {
                Response.Redirect("../Include/WelRedi.aspx?Tname=DontDelete_Files&ctype=2&name=文件中心");
            }
            if (this.ddlQuickDirect.SelectedValue == "Pic")
            {
                Response.Redirect("../Include/WelRedi.aspx?Tname=DontDelete_Pics&ctype=3&name=图片中心");
            }
            if (this.ddlQuickDirect.SelectedValue == "Reminder")
            {
                Response.Redirect("../Reminder/ReminderAdd.aspx");
            }
        }

        private void InitLang()
        {
            Dictionary<string, string> dictionary = (Dictionary<string, string>)base.Session["Langs"];
            this.lblQuickDirect.Text = Langs.GetLang("home1", dictionary);
            this.ddlQuickDirect.Items[1].Text = Langs.GetLang("configUser", dictionary);
            this.ddlQuickDirect.Items[2].Text = Langs.GetLang("home4", dictionary);
            this.ddlQuickDirect.Items[3].Text = Langs.GetLang("BBS", dictionary);
            this.ddlQuickDirect.Items[4].Text = Langs.GetLang("home5", dictionary);
            this.ddlQuickDirect.Items[5].Text = Langs.GetLang("File", dictionary);
            this.ddlQuickDirect.Items[6].Text = Langs.GetLang("pic", dictionary);
            this.ddlQuickDirect.Items[7].Text = Langs.GetLang("notify", dictionary);
            this.ddlQuickDirect.Items[8].Text = "+" + Langs.GetLang("titChartStatic", dictionary);
            this.ddlQuickDirect.Items[9].Text = Langs.GetLang("titChartStatic", dictionary);
            this.ddlQuickDirect.Items[10].Text = Langs.GetLang("picpanel", dictionary);
            this.ddlQuickDirect.Items[11].Text = Langs.GetLang("home2", dictionary);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.InitLang();
        }
    }
}
