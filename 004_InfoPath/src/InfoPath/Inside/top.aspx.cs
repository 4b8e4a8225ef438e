/*
 * Header page that, on the first request only, fills labels with the user's name, department and
 * branch from session state and builds a welcome line from Session["App"] and the language table
 * in Session["Langs"].
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.Constants;
using System.Data.OleDb;
namespace InfoPath.Inside
{
    public class top : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label lblwelcometop;
        protected System.Web.UI.WebControls.Label UserID;
        protected System.Web.UI.WebControls.Label Dept;
        protected System.Web.UI.WebControls.Label Branch;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this block, and the labels keep their text through view state.
            if (!IsPostBack)
            {
              
                UserID.Text=Session["Name"].ToString();
                Dept.Text= Session["DeptID"].ToString();
                Branch.Text =Session["BranchID"].ToString();

                // Session["App"] must contain at least one '$': for "X$Sales", str[1] is "Sales",
                // so the label starts "[Sales]  " followed by the welcometop text, while with no
                // '$' str[1] throws IndexOutOfRangeException.
                string[] str = Session["App"].ToString().Split('$');

                lblwelcometop .Text = "["+str[1] + "]  " + Langs.GetLang("welcometop", (System.Collections.Generic.Dictionary<string, string>)Session["Langs"]);
                
            }
        }
    }
}
