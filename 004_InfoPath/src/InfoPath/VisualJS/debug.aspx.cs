namespace InfoPath.VisualJS
{
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    public class debug : Page
    {
        protected HtmlForm form1;
        private string scriptContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.IsPostBack)
            {
                string str = Request.Form["lang"];
                string str2 = Request.Form["theme"];
                string str3 = Request.Form["content"];
                this.scriptContent = "<div id='loading'><img src=../runtime/loading.gif alt=Loading... /></div><script type=text/javascript src=../runtime/jsLinb/js/linb-debug.js></script><script type='text/javascript'>" + str3 + ";linb.UI.setTheme('default');linb.Com.load('App', function() { linb('loading').remove(); }, 'cn');</script>";
                base.DataBind();
            }
        }

        public string ScriptContent
        {
            get
            {
                return this.scriptContent;
            }
            set
            {
                this.scriptContent = value;
            }
        }
    }
}
