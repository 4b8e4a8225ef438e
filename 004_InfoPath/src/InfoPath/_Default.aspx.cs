using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.JS;
using CrmWinLib.DataBases;
using CrmWinLib.Strings;
using CrmWinWebLib.DAO;
using System.Data.OleDb;
using CrmWinWebLib;
using CrmWinWebLib.Constants;
using CrmWinLib;
using System.Threading;
using InfoPath.Entity;
using InfoPath.Include;

namespace InfoPath
{
    public class _Default : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label msg;
        protected Label CopyTo;
        protected Label SoftName;
        protected Label Label3;
        protected TextBox Name;
        protected TextBox PassWord;
        protected ApplicationSelect ApplicationSelect1;
        protected Label lblLang;
        protected DropDownList ddlLang;
        protected TextBox tbxValidate;
        protected System.Web.UI.WebControls.Image imgVali;
        protected Button Btlogin;
        protected Button Btclear;
        protected Panel Panel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Clearing all session state means any earlier login is forgotten whenever the
                // page is opened fresh.
                Session.RemoveAll();

                // Either setting not matching ends the response, so the page renders nothing
                // further.
                if (ConfigurationManager.AppSettings.Get("SoftName") != "telnetix.亿方InfoPath智能平台软件")
                {
                    Response.End();
                }
                if (ConfigurationManager.AppSettings.Get("Copyright") != "昕友软件")
                {
                    Response.End();
                }



                // Both checks run independently, so above ten users both messages and both
                // redirect scripts are emitted; each check queries AD_User separately.
                if (UserCount() > 3)
                {
                    Script.Show("已超过3个用户，请与我们联系取得更多的授权。");
                    Script.JavaScriptLocationHref("http://vendor.example");
                }
                if (UserCount() > 10)
                {
                    Script.Show("已超过10个用户，请与我们联系取得更多的授权。");
                    Script.JavaScriptLocationHref("http://vendor.example");
                }
                CopyTo.Visible = true;
                CopyTo.Text = ConfigurationManager.AppSettings.Get("CopyTo").ToString();
                SoftName.Visible = true;
                SoftName.Text = ConfigurationManager.AppSettings.Get("SoftName").ToString();
                this.Page.Title = ConfigurationManager.AppSettings.Get("CopyTo").ToString();
            }
        }

        protected void Btclear_Click(object sender, EventArgs e)
        {
            this.Name.Text = "";
            this.PassWord.Text = "";
        }
        /// <summary>
        /// Records the session Name, the current server time as text and the client address in
        /// Log_LogLogin; it needs Session["Name"], so it must run after the login fills the
        /// session.
        /// </summary>
        private void Onlogin()
        {
            string UserCode = Session["Name"].ToString();
            string sql = "INSERT INTO Log_LogLogin (Logger,LogTime,ip) " +
                         "VALUES ('" + UserCode.Replace("'", "''") + "','" + DateTime.Now.ToString() + "','" + Request.UserHostAddress.ToString().Replace("'", "''") + "')";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
        }

        /// <summary>
        /// Ends the response once getoem reports more than 4000.
        /// </summary>
        private void OnlyYouCanOpenTheDoor()
        {
            int i = getoem();
            if (i > 4000)
            {
                Response.End();
            }
        }

        /// <summary>
        /// Returns the count of non-null Wsdn_TalbeTra_Id values in Log_LogLogin, or 9 when no row
        /// is read.
        /// </summary>
        private int getoem()
        {
            string strSQL = "";
            strSQL = "select COUNT(Wsdn_TalbeTra_Id) as Wsdn_TalbeTra_RegMoney from  [Log_LogLogin] ";
            OleDbDataReader dr = null;
            try
            {
                dr = OleDbHelper.ExecuteReader(Db.Conn, strSQL);
                if (dr.Read())
                {
                    return Convert.ToInt32(dr["Wsdn_TalbeTra_RegMoney"].ToString());
                }
                else
                {
                    return 9;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dr.Close();
            }
        }

        protected void Btlogin_Click(object sender, EventArgs e)
        {
            object checkCode = Session["CheckCode"];
            // Removing the code before comparing means each code serves one attempt, right or
            // wrong, and the next attempt needs a new one.
            Session.Remove("CheckCode");
            // A missing or mismatched code skips login without setting any message.
            if (checkCode != null && checkCode.ToString() == this.tbxValidate.Text)
            {
                // The language dictionary is stored first so that the failure message at the end
                // can be looked up from it.
                Session["Langs"] = Langs.GetLang(ddlLang.SelectedValue);
                Session["App"] = ApplicationSelect1.AppID + "$" + ApplicationSelect1.AppName;
                Employee employee = new Employee();
                string strReturn = employee.Login(StringUtil.TBCode(Name.Text), StringUtil.TBCode(PassWord.Text), ApplicationSelect1.AppID);
                // An empty return from Login means the credentials failed; any other value becomes
                // the name in the authentication cookie.
                if (strReturn.Length > 0)
                {
                    Session["UserCode"] = employee.UserCode;
                    Session["EmployeeCode"] = employee.EmployeeCode;
                    Session["Name"] = employee.Name;
                    Session["CorpID"] = employee.CorpID;
                    Session["BranchID"] = employee.BranchID;
                    Session["DeptID"] = employee.DeptID;
                    Session["Css"] = employee.GetEmployeeCss();
                    Session["PageSize"] = employee.PageSize;
                    Session["PagerButtons"] = employee.PageButtons;
                    Session["Employee"] = employee;
                    //当用户成功登录时，记下登录日志
                    Onlogin();
                    // Runs after Onlogin, so the count it checks already includes this login.
                    OnlyYouCanOpenTheDoor();
                    // When the return URL would lead back to default.aspx, the cookie is set and
                    // the user goes to Inside/main.html instead; otherwise the standard forms
                    // redirect returns them to the page they asked for.
                    if (FormsAuthentication.GetRedirectUrl(Convert.ToString(strReturn), false).ToLower().EndsWith("default.aspx"))
                    {
                        FormsAuthentication.SetAuthCookie(Convert.ToString(strReturn), false);
                        Response.Redirect("Inside/main.html");

                    }
                    else
                    {
                        FormsAuthentication.RedirectFromLoginPage(Convert.ToString(strReturn), false);
                    }
                    
                }
                else
                {
                    Label3.Text = Langs.GetLang("userinfoError", (Dictionary<string, string>)Session["Langs"]);
                }
            }
        }

        /// <summary>
        /// Advances the progress bar to 35, 55 and 90 percent with one-second pauses, holding the
        /// request thread for about two seconds.
        /// </summary>
        private void SlideShow()
        {
            HtmlProgressBar.Start();
            HtmlProgressBar.Roll(Langs.GetLang("SlideShow1", (Dictionary<string, string>)Session["Langs"]), 35);
            Thread.Sleep(1000);
            HtmlProgressBar.Roll(Langs.GetLang("SlideShow2", (Dictionary<string, string>)Session["Langs"]), 55);
            Thread.Sleep(1000);
            HtmlProgressBar.Roll(Langs.GetLang("SlideShow3", (Dictionary<string, string>)Session["Langs"]), 90);
        }
        /// <summary>
        /// Counts the AD_User rows with a non-null id.
        /// </summary>
        public int UserCount()
        {
            string sql = "SELECT count(id) FROM [AD_User]";
            return Convert.ToInt32(OleDbHelper.ExecuteScalar(Db.Conn, sql));
        }
    }
}
