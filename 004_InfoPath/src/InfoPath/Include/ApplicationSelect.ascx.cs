using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;


namespace InfoPath.Include
{
    public partial class ApplicationSelect : System.Web.UI.UserControl
    {
        private string appName="";

        public System.Web.UI.WebControls.Unit width
        {
            get
            {
                return this.ddlApp.Width;
            }
        }

        public string AppName
        {
            get
            {
                return this.ddlApp.SelectedItem.Text;
            }
            set
            {
                appName =value;
            }
        }
        private string appID="";
        public string AppID
        {
            get
            {
                return this.ddlApp.SelectedValue;

            }
            set
            {
                appID =value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindTable();
            }
        }

        private void BindTable()
        {
            try
            {
                string sqlText = "select ApplicationID,ApplicationName from AD_Application order by ApplicationName";
                
                DataSet ds =OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn, sqlText);
                    
                this.ddlApp.DataSource = ds.Tables[0].DefaultView;
                this.ddlApp.DataValueField = "ApplicationID";
                this.ddlApp.DataTextField = "ApplicationName";
                this.ddlApp.DataBind();
            }
            catch (Exception ex)
            {
                CrmWinWebLib.DAO.LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.ColumnSelect", "");
            }
        }

    }
}
