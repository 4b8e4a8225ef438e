/*
 * On the first GET that carries a FormID query value, loads that form's script from the database
 * and exposes it to the markup. The ID is stored in session and two related session entries are
 * cleared. The FormScript column for that ID is read from Aj_Form into FormScript, and DataBind
 * then evaluates the page's binding expressions.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace InfoPath.VisualJS
{
    public class UI : System.Web.UI.Page
    {

        private string formScript;
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        public string FormScript
        {
            get { return formScript; }
            set { formScript = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["FormID"] != null)
                {
                    string formid=Request.QueryString["FormID"];
                    Session["AjaxFormID"] = formid;
                    Session["AjaxFormName"] = null;
                    Session["AjaxTablename"] = null;
                    // Every double quote in the stored script becomes a single quote before
                    // binding.
                    formScript = GetContent(formid).Replace("\"", "'");
                    this.Page.DataBind();
                }
            }
        }
        private string GetContent(string formID)
        {
            // Single quotes in the ID are doubled so the value stays inside the SQL string
            // literal.
            string s1 = "select FormScript from Aj_Form where FormID='" + formID.Replace("'", "''") + "'";

            return CrmWinLib.DataBases.OleDbHelper.ExecuteScalar(CrmWinWebLib.DAO.Db.Conn, s1).ToString();
        }
    }
}
