/*
 * Drop-down user control that lists AD_TreeItem rows with a nonzero Fid and a non-empty ename,
 * using ename as the value and name as the text. Tname returns the selected ename and TTDisplay
 * its text. Ctype looks up that row's ctype column through PageDBUtil.GetNameByID and converts it
 * to an int.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using CrmWinLib.DataBases;
using CrmWinLib.StringMethod;

namespace InfoPath.Include
{
    public class TableSelect : System.Web.UI.UserControl
    {
        protected DropDownList ddlTable;

        public string Tname
        {
            get
            {
                return ddlTable.SelectedValue;
            }
        }


        public int Ctype
        {
            get
            {
                // Runs a database lookup on every read, and Convert.ToInt32 throws if the returned
                // value is not numeric.
                return System.Convert.ToInt32(PageDBUtil.GetNameByID(Tname, "ename", "ctype", "AD_TreeItem"));
            }
        }

        /// <summary>
        /// 控件用名称属性
        /// </summary>
        public string TTDisplay
        {
            get
            {
                // If binding failed and left the list empty, SelectedItem is null and this read
                // throws.
                return ddlTable.SelectedItem.Text;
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
            try
            {


                string strSql = "select ename AS dValue,name from AD_TreeItem where  (Fid <> 0) AND (ename IS NOT NULL) AND (ename <> '')";

                DataSet ds = OleDbHelper.ExecuteDataset(Db.Conn, strSql);

                ddlTable.DataSource = ds.Tables[0].DefaultView;
                ddlTable.DataValueField = "dValue";
                ddlTable.DataTextField = "name";
                ddlTable.DataBind();

                // The "无" placeholder gives Tname and TTDisplay a value when no rows match.
                if (ddlTable.Items.Count == 0)
                {
                    ListItem Item = new ListItem("无", "无");
                    ddlTable.Items.Add(Item);
                }
                
            }
            catch (Exception ex)
            {
                // Errors are logged under the source name "CrmWin.ColumnSelect" and then
                // swallowed.
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.ColumnSelect", "");
            }
        }
    }
}
