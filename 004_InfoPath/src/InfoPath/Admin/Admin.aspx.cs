/*
 * Admin landing page. On each request it sends anyone without an admin Employee in session back to
 * the home page. On the first load it sets fixed visibility, sizes and enabled states on the menu
 * controls, then fills their captions from the session language dictionary through Langs.GetLang.
 * All of this runs only when the page is not a postback, so later postbacks rely on view state to
 * keep it. The image button handler assembles a batch of delete statements covering the admin,
 * form, table and workflow tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Utils;

namespace InfoPath.Admin
{
    public partial class Admin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee emp = Session["Employee"] as InfoPath.Entity.Employee;
            // Redirect with a single argument ends the response, so a missing session employee or
            // a non-admin never reaches the setup below.
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {

                // When Entity.Employee.getMAX() returns more than 3, for example 4, Response.End
                // stops the page here and none of the control setup or captions below are applied.
                if (Entity.Employee.getMAX() > 3)
                {
                    Response.End();
                }
                // Makes the link, its target and the image visible with fixed sizes; captions for
                // the remaining controls come from InitLang.
                crmwin.Text = "访问示例软件";
                crmwin.Visible = true;
                linkus.HRef = "http://vendor.example";
                linkus.Visible = true;
                crmwin.Width = 100;
                Image21.Width = 60;
                Image21.Height = 60;
                Image21.Visible = true;
                // The two template entries stay listed but disabled, while the workflow and setup
                // entries and their images are hidden; InitLang still assigns their text.
                titFormTemplete.Enabled = false;
                titHtml.Enabled = false;
                Image5.Visible = false;
                wf.Visible = false;
                titSetup.Visible = false;
                Image19.Visible = false;
                StringFormat.IsDefault();
                InitLang();
            }
        }
        private void InitLang()
        {
            // The session entry is cast directly, so a value of another type throws
            // InvalidCastException; every caption below is looked up by key in this one
            // dictionary.
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            amdORG.Text = Langs.GetLang("admORG", lang);
            admData.Text = Langs.GetLang("admData", lang);
            admRole.Text = Langs.GetLang("admRole", lang);
            titCorporation.Text = Langs.GetLang("titCorporation", lang);
            titBranch.Text = Langs.GetLang("titBranch", lang);
            titDept.Text = Langs.GetLang("titDept", lang);
            titUser.Text = Langs.GetLang("titUser", lang);
            // Both user labels show the same caption, so titUser has to be assigned before this
            // copy.
            titUser1.Text = titUser.Text;
            titApplication.Text = Langs.GetLang("titApplication", lang);
            titTreeItem.Text = Langs.GetLang("titTreeItem", lang);
            titFormTemplete.Text = Langs.GetLang("titFormTemplete", lang);
            titDataGridTemplete.Text = Langs.GetLang("titDataGridTemplete", lang);
            titRole.Text = Langs.GetLang("titRole", lang);
            admOther.Text = Langs.GetLang("admOther", lang);
            titHelp.Text = Langs.GetLang("titHelp", lang);
            titLanguage.Text = Langs.GetLang("titLanguage", lang);
            // This label takes its caption from the AdvCfg key, not a key matching its own name.
            titFormTable.Text = Langs.GetLang("AdvCfg", lang);
            titSetup.Text = Langs.GetLang("titSetup", lang);
            wf.Text = Langs.GetLang("wf", lang);
            titConfig.Text = Langs.GetLang("config", lang);
            wfrule.Text = Langs.GetLang("wfrule", lang);
            titLogLogin.Text = Langs.GetLang("titLogLogin", lang);
            ExcelTemplete.Text = Langs.GetLang("ExcelTemplete", lang);
            titChartStatic.Text = Langs.GetLang("titChartStatic", lang);
            titChart.Text = Langs.GetLang("titChart", lang);
            // Prefixes the literal HTML to the form template caption, so this label reads "HTML"
            // followed by the titFormTemplete text.
            titHtml.Text = "HTML" + Langs.GetLang("titFormTemplete", lang);
            SQLreport.Text = Langs.GetLang("SQLreport", lang);

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // Builds one semicolon-separated batch. The first statements keep only rows whose key
            // equals a fixed value: checked tree items, the Sys application, one branch, dept,
            // role and user. The rest empty their tables entirely.
            string sql = "";
            sql += "delete from AD_TreeItem where isCheck<>'Y' ;";
            sql += "delete from AD_Application where ApplicationID <> 'Sys' ;";
            sql += "delete from AD_Branch where BranchID<>'WeiFang';";
            sql += "delete from AD_Dept where DeptID <> 'WeiMan' ;";
            sql += "delete from AD_Role where RoleID<>'Management' ;";
            sql += "delete from AD_TreeInApplication where ApplicationID<>'Sys' ;";
            sql += "delete from AD_RoleLists where RoleID<>'Management' ;";
            sql += "delete from AD_TreeItemChart;";
            sql += "delete from AD_TreeItemSQL ;";
            sql += "delete from AD_User where UserName<>'曹操' ;";
            sql += "delete from Aj_Form ;";
            sql += "delete from Aj_FormInstance ;";
            sql += "delete from GridTable;";
            sql += "delete from Log;";
            sql += "delete from Log_LogLogin;";
            sql += "delete from TalbeTra_Calc;";
            sql += "delete from TalbeTra_Chart;";
            sql += "delete from TalbeTra_ChartStatic;";
            sql += "delete from TalbeTra_Chat;";
            sql += "delete from TalbeTra_Check;";
            sql += "delete from TalbeTra_Code;";
            sql += "delete from TalbeTra_Default;";
            sql += "delete from TalbeTra_files;";
            sql += "delete from TalbeTra_IMG;";
            sql += "delete from TalbeTra_Limit;";
            sql += "delete from TalbeTra_limitEdit;";
            sql += "delete from TalbeTra_LimitTime;";
            sql += "delete from TalbeTra_Link;";
            sql += "delete from TalbeTra_Lookup;";
            sql += "delete from TalbeTra_Reminder;";
            sql += "delete from TalbeTra_RepCHK;";
            sql += "delete from TalbeTra_Rept;";
            sql += "delete from TalbeTra_Sel;";
            sql += "delete from WorkFlow;";
            sql += "delete from WorkFlowApprove;";
            sql += "delete from WorkFlowDetail;";
            sql += "delete from WorkFlowRuleSL;";
            sql += "delete from WorkFlowInstance;";
            sql += "delete from Wsdn_TalbeTra_Message;";
            sql += "delete from WorkFlowInstance;";
            sql += "delete from WorkFlowInstance;";
            sql += "delete from WorkFlowInstance;";
        }
    }
}
