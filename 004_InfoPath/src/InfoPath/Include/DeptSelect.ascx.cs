/*
 * Department drop-down user control. On the first request it lists the departments whose BranchID1
 * matches the session BranchID and preselects the session DeptID. The DeptID getter then reports
 * whatever the user has selected.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CrmWinLib.DataBases;
using CrmWinLib;
using CrmWinLib.StringMethod;
using CrmWinWebLib.DAO;

namespace InfoPath.Include
{
    public class DeptSelect : System.Web.UI.UserControl
    {
        protected DropDownList ddlDept;

        private string deptID;

        public string DeptID
        {
            get
            {
                // Reads the live selection, not the field written by the setter.
                return ddlDept.SelectedValue;
            }
            set
            {
                deptID = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request lets view state keep the user's choice across
            // postbacks.
            if (!IsPostBack)
            {
                BindTable();
            }

        }
        private void BindTable()
        {
            try
            {


                string strSql = "select DeptName,DeptID from AD_Dept where  BranchID1='" + Session["BranchID"].ToString().Replace("'", "''") + "'";

                DataSet ds = OleDbHelper.ExecuteDataset(Db.Conn, strSql);

                ddlDept.DataSource = ds.Tables[0].DefaultView;
                ddlDept.DataValueField = "DeptID";
                ddlDept.DataTextField = "DeptName";
                ddlDept.DataBind();


                if (ddlDept.Items.Count == 0)
                {
                    // A placeholder with value "none" keeps the list selectable when the branch
                    // has no departments.
                    ListItem Item = new ListItem("none", "none");
                    ddlDept.Items.Add(Item);
                }

                // FindByValue returns null when the session DeptID is not among the bound values,
                // and a missing session key fails on ToString. Either exception goes to the catch
                // below.
                ddlDept.Items.FindByValue(Session["DeptID"].ToString()).Selected = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the page still renders with whatever
                // items were bound.
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.DeptSelect", "");
            }
        }
    }
}
