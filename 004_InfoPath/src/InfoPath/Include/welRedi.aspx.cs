/*
 * Resolves the Tname query value to an AD_TreeItem ename and checks the session user's role on it.
 * It then either redirects home or copies the query values into session and opens infopath.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace InfoPath.Include
{
    public partial class WelRedi : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string typeName = CrmWinWebLib.DAO.PageDBUtil.GetNameByID(Request.QueryString["Tname"], "ename", "id", "AD_TreeItem").ToString();

            //检查操作角色
            int op = InfoPath.Entity.Role.GetRole(Session["Name"].ToString(), typeName);
            if (op == 0)
            {
                // Redirect ends the response here, so a zero role never reaches the session writes
                // below.
                Response.Redirect("../Inside/Home.aspx");
            }
            Session["id"] = Request.QueryString["Tname"];
            Session["cty"] = Request.QueryString["ctype"];
            Session["dsc"] = Request.QueryString["name"];

            Response.Redirect("infopath.aspx");
        }
    }
}
