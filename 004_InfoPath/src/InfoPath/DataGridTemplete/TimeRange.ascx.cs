/*
 * A user control with two text boxes for a date range. On the first request it sets localized
 * labels and default dates. FromTime and ToTime hand the typed text back only when
 * PageValidate.IsDate accepts it, and an empty string otherwise, so callers must handle "" for
 * blank or unparsable input.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrmWinLib.DataBases;
using CrmWinLib.Validates;
using System.Collections.Generic;
using CrmWinWebLib.Constants;

using CrmWinWebLib.JS;
using CrmWinWebLib.Config;




namespace InfoPath.DataGridTemplete
{
    public class TimeRange : System.Web.UI.UserControl
    {
        protected Label lblTimeRange;
        protected Label lblAscxFrom;
        protected TextBox tbAscxFrom;
        protected Label lblAscxTo;
        protected TextBox tbAscxTo;

        public string FromTime { get
        {
            if(PageValidate.IsDate(tbAscxFrom.Text))
            {
                return tbAscxFrom.Text;
            }
            return "";
        } }
        public string ToTime
        {
            get
            {
                if (PageValidate.IsDate(tbAscxTo.Text))
                {
                    return tbAscxTo.Text;
                }
                return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The Lang entry defaults to "1", but the labels are read from the separate Langs
                // entry. If Langs is absent, the cast gives null.
                if (Session["Lang"] == null)
                    Session["Lang"] = "1";
                Dictionary<string, string> LangValues = (Dictionary<string, string>)Session["Langs"];

                lblTimeRange.Text = Langs.GetLang("TimeRange", LangValues);
                lblAscxFrom.Text = Langs.GetLang("From", LangValues);
                lblAscxTo.Text = Langs.GetLang("To", LangValues);

                // The defaults run from 61 days before now to today, in the short date format, and
                // are set only on first load. Postbacks keep whatever the user typed.
                tbAscxFrom.Text = DateTime.Now.AddDays(-61).ToShortDateString();
                tbAscxTo.Text = DateTime.Now.Date.ToShortDateString();
            }

        }
    }
}
