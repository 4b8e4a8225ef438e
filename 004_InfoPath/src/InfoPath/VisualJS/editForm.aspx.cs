/*
 * Page that builds a script block which loads the linb JavaScript runtime and runs a form script,
 * chosen by the editType query value. For add and edit it reads the stored script of the form
 * named by Session["AjFID"]; edit also loads one saved instance's values and title from
 * Aj_FormInstance and logs the view. Other values use script text posted in the content field. The
 * public properties carry the results, and DataBind runs once they are set. The history button
 * redirects to a user log page for the current instance.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.Utils;
using CrmWinWebLib.DAO;


namespace InfoPath.VisualJS
{
    public class editForm : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the whole HTML fragment, meaning the loading image, the runtime script tag and the
        /// inline form script; Page_Load sets it and ScriptContent exposes it.
        /// </summary>
        private string scriptContent;
        private string formValues;
        private string editType;
        private string formID;
        private string instanceID;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.Button btnHistory;
        public string ScriptContent
        {
            get { return scriptContent; }
            set { scriptContent = value; }
        }
        /// <summary>
        /// 表单值
        /// </summary>
        public string FormValues
        {
            get { return formValues; }
            set { formValues = value; }
        }
        /// <summary>
        /// 编辑方式(設計,運行,查看)
        /// </summary>
        public string EditType
        {
            get { return editType; }
            set { editType = value; }
        }
        /// <summary>
        /// 表单ID
        /// </summary>
        public string FormID
        {
            get { return formID; }
            set { formID = value; }
        }
        /// <summary>
        /// 表单序列号
        /// </summary>
        public string InstanceID
        {
            get { return instanceID; }
            set { instanceID = value; }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing editType gives null, which does not equal string.Empty, so it reaches
                // the last branch. That branch builds the same output as the empty case.
                editType = Request.QueryString["editType"];

                if (editType == string.Empty)
                {
                    hideTitle();
                    string lang = Request.Form["lang"];
                    string theme = Request.Form["theme"];
                    string content = Request.Form["content"];
                    scriptContent = "<div id='loading'><img src=../runtime/loading.gif alt=Loading... /></div><script type=text/javascript src=../runtime/jsLinb/js/linb-debug.js></script><script type='text/javascript'>" +
                                 content + ";linb.UI.setTheme('default');" +
                                 "linb.Com.load('App', function() { linb('loading').remove(); OnRuntimeLoaded(this); }, 'cn');" +
                                 "</script>";
                }
                else if (editType == "add")
                {
                    // Session["AjFID"] must be set here, or ToString throws a
                    // NullReferenceException.
                    formID = Session["AjFID"].ToString();
                    editType = "add";
                    // Only the add branch turns double quotes into single quotes. The edit branch
                    // below inserts the stored script unchanged.
                    string content = GetContent(formID).Replace("\"", "'");
                    scriptContent = "<div id='loading'><img src=../runtime/loading.gif alt=Loading... /></div><script type=text/javascript src=../runtime/jsLinb/js/linb-debug.js></script><script type='text/javascript'>" +
                                 content + ";linb.UI.setTheme('default');" +
                                 "linb.Com.load('App', function() { linb('loading').remove(); OnRuntimeLoaded(this); }, 'cn');" +
                                 "</script>";
                }
                else if (editType == "edit")
                {
                    formID = Session["AjFID"].ToString();
                    // Request.Params looks in the query string, form fields, cookies and server
                    // variables, so formInstance may arrive by any of these.
                    InstanceID = Request.Params["formInstance"];
                    editType = "edit";
                    string content = GetContent(formID);
                    // formValues holds the instance's saved values, and the title goes into
                    // TextBox1, which stays visible only in this branch.
                    formValues = GetFormContent(formID, InstanceID);
                    TextBox1.Text = GetTitle(formID, InstanceID);
                    scriptContent = "<div id='loading'><img src=../runtime/loading.gif alt=Loading... /></div><script type=text/javascript src=../runtime/jsLinb/js/linb-debug.js></script><script type='text/javascript'>" +
                                 content + ";linb.UI.setTheme('default');" +
                                 "linb.Com.load('App', function() { linb('loading').remove(); OnRuntimeLoaded(this); }, 'cn');" +
                                 "</script>";
                    // The log entry takes formInstance and formID straight from the query string
                    // rather than the values read above, plus the user name from Session["Name"].
                    LogDB.SqlLog(Request.QueryString["formInstance"], "查看", "查看", Request.QueryString["formID"], Session["Name"].ToString());
                }
                else
                {
                    hideTitle();
                    string lang = Request.Form["lang"];
                    string theme = Request.Form["theme"];
                    string content = Request.Form["content"];
                    scriptContent = "<div id='loading'><img src=../runtime/loading.gif alt=Loading... /></div><script type=text/javascript src=../runtime/jsLinb/js/linb-debug.js></script><script type='text/javascript'>" +
                                 content + ";linb.UI.setTheme('default');" +
                                 "linb.Com.load('App', function() { linb('loading').remove(); OnRuntimeLoaded(this); }, 'cn');" +
                                 "</script>";
                }

                // DataBind evaluates the page's binding expressions, so it comes after every
                // branch has set the properties. Being inside the IsPostBack check, it runs on the
                // first request only.
                this.Page.DataBind();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays one SQL string literal: it's becomes
        /// it''s. Null is passed through, and string concatenation treats it as empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the Title of the Aj_FormInstance row matching both the form and the instance ID,
        /// converted to a string.
        /// </summary>
        private string GetTitle(string formID, string formInstance)
        {
            string sql = "select Title from Aj_FormInstance where FormID='" + SqlText(formID) + "' and InstanceID='" + SqlText(formInstance) + "'";
            return OleDbHelper.ExecuteScalar(Db.Conn, sql).ToString();
        }

        /// <summary>
        /// Hides the title caption and box in the branches that do not edit a stored instance.
        /// </summary>
        private void hideTitle()
        {
            Label1.Visible = false;
            TextBox1.Visible = false;
        }

        /// <summary>
        /// Reads the saved FormValues text of one instance, selected by the same two keys as
        /// GetTitle.
        /// </summary>
        private string GetFormContent(string formID, string formInstance)
        {
            string sql = "select FormValues from Aj_FormInstance where FormID='" + SqlText(formID) + "' and InstanceID='" + SqlText(formInstance) + "'";
            return OleDbHelper.ExecuteScalar(Db.Conn, sql).ToString();
        }

        /// <summary>
        /// Reads the stored FormScript for a form from Aj_Form; the add and edit branches place it
        /// inside the script block.
        /// </summary>
        private string GetContent(string formID)
        {
            string sql = "select FormScript from Aj_Form where FormID='" + SqlText(formID) + "'";
            return OleDbHelper.ExecuteScalar(Db.Conn, sql).ToString();
        }

        protected void Button3_Click(object sender, EventArgs e)
        {

        }

        protected void btnHistory_Click(object sender, EventArgs e)
        {
            // Redirects only when a formInstance value is present, passing Session["AjFID"] as
            // Module and the instance as id.
            if (Request.Params["formInstance"] != null)
                Response.Redirect("../TalbeTra/UserLog.aspx?Module=" + Session["AjFID"].ToString() + "&id=" + Request.Params["formInstance"].ToString());
        }
         
         
    }
}
