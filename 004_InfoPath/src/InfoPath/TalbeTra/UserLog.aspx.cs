using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using CrmWinWebLib.Constants;

namespace InfoPath.TalbeTra
{
    /// <summary>
    /// 一条记录的历史：LogDB.SqlLog 为 Module 与 id 写入 Log_LogSQL 的各行 (时间、用户、操作、内容)。
    /// </summary>
    public class UserLog : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label Label1;
        protected GridView GridView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Dictionary<string, string> langs = (Dictionary<string, string>)Session["Langs"];
                Label1.Text = Langs.GetLang("History", langs);
                GridView1.Columns[0].HeaderText = Langs.GetLang("Date", langs);
                GridView1.Columns[1].HeaderText = Langs.GetLang("UserName", langs);
                GridView1.Columns[2].HeaderText = Langs.GetLang("Action", langs);
                GridView1.Columns[3].HeaderText = Langs.GetLang("Content", langs);
                GridView1.DataSource = InfoPath.Entity.ParamSql.Query("select LogTime,Logger,LogKey,LogValue from [Log_LogSQL] where Module=? and Id=?",
                    Request.QueryString["Module"], Request.QueryString["id"]);
                GridView1.DataBind();
            }
        }
    }
}
