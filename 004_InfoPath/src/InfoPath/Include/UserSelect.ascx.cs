using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;

namespace InfoPath.Include
{
    /// <summary>
    /// 用户选择（AD_User.UserName），未选时为 ""
    /// </summary>
    public partial class UserSelect : System.Web.UI.UserControl
    {
        protected DropDownList ddlUser;

        private string userName = "";

        public string UserName
        {
            get
            {
                return ddlUser.SelectedValue;
            }
            set
            {
                userName = value ?? "";
                BindTable();
                ListItem item = ddlUser.Items.FindByValue(userName);
                if (item != null)
                {
                    ddlUser.ClearSelection();
                    item.Selected = true;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindTable();
            }
        }

        private void BindTable()
        {
            if (ddlUser.Items.Count > 0)
                return;
            try
            {
                DataSet ds = OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn, "select UserName from AD_User order by UserName");
                ddlUser.Items.Add(new ListItem("", ""));
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ddlUser.Items.Add(row["UserName"].ToString());
                }
            }
            catch (Exception ex)
            {
                CrmWinWebLib.DAO.LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.UserSelect", "");
            }
        }
    }
}
