/*
 * Provides a pair of dropdowns for choosing a table and then one of its columns. On the first load
 * ddlTable is filled from AD_TreeItem rows, using ename as the value and name as the text. A table
 * change calls BindCol, which clears ddlColumn and fills it from three sources in turn: the
 * labelled c1..c34 and lu1..lu4 columns in TalbeTra_Tabname, the control names of the matching
 * form in FormTemplete_Controls, and the columns in GridTable. Tname and TCname read or set the
 * selected values, and TTDisplay and TCDisplay read the selected texts. ReBindTable and
 * ddlTable_SelectedIndexChange let other code in the assembly repeat these bindings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using CrmWinWebLib.DAO;
using CrmWinLib;
using CrmWinLib.DataBases;
using CrmWinWebLib;
using System.Data.OleDb;

namespace InfoPath.Include
{
    public class ColumnSelect : System.Web.UI.UserControl
    {
        /// <summary>
        /// Public, so the page containing the control can reach the table list directly.
        /// </summary>
        public DropDownList ddlTable;
        protected DropDownList ddlColumn;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindTable();
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void BindTable()
        {
            string sql = "";
            try
            {
                // Accepts tree items with ctype up to 11 or exactly 21, excludes items whose Fid
                // is 0, and requires a non-empty ename, because ename becomes the table name
                // passed to BindCol.
                sql = sql = "select ename AS dValue,name from AD_TreeItem where  (ctype<=11 or ctype=21) and (Fid <> 0) AND (ename IS NOT NULL) AND (ename <> '')";

                System.Data.DataSet ds = OleDbHelper.ExecuteDataset(Db.Conn, sql);
                ddlTable.DataSource = ds.Tables[0].DefaultView;
                ddlTable.DataValueField = "dValue";  //数据值字段
                ddlTable.DataTextField = "name";  //数据显示字段
                ddlTable.DataBind();
                // A single "无" item keeps the list non-empty when no tree item qualifies.
                if (ddlTable.Items.Count == 0)
                {
                    ListItem li = new ListItem("无", "无");
                    ddlTable.Items.Add(li);
                }
            }
            catch (Exception er)
            {
                // The error is logged with the SQL appended and then swallowed, so the page keeps
                // loading with ddlTable in whatever state it reached.
                LogDB.WriteDBLog(er.ToString() + sql, "Exception", "CrmWin.ColumnSelect.BindTable", "");
            }
        }
        /// <summary>
        /// Appends to ddlColumn, without clearing it, the controls of the form whose FormName
        /// equals tabname, with the label message as the text and the control name as the value.
        /// </summary>
        private void BindZNCol(string tabname)
        {
            string sql = "select FormTemplete_Controls.ControlName value,FormTemplete_Controls.LableMessage name from  FormTemplete_Controls, FormTemplete where FormTemplete.FormName='" + EscapeSql(tabname) + "' and FormTemplete_Controls.formid=FormTemplete.FormID";

            try
            {
                using (OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql))
                {
                    while (dr.Read())
                    {
                        // Rows with an empty control name are skipped, so the only empty-valued
                        // entries are the separators that BindCol adds.
                        if (dr["value"].ToString() != "")
                        {
                            this.ddlColumn.Items.Add(new ListItem(dr["name"].ToString(), dr["value"].ToString()));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                // The exception is logged and rethrown, so BindCol's catch logs it a second time
                // before rethrowing it again.
                throw ex;
            }

        }
        /// <summary>
        /// Appends the GridTable columns whose Tname matches, with LabelMSG as the text and
        /// ColumnName as the value; entries that repeat an earlier source are not filtered out.
        /// </summary>
        private void BindGridCol(string tabname)
        {
            string sql = "select ColumnName value,LabelMSG name from dbo.GridTable where Tname='" + EscapeSql(tabname) + "' ";
            try
            {
                using (OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql))
                {
                    while (dr.Read())
                    {
                        if (dr["value"].ToString() != "")
                        {
                            this.ddlColumn.Items.Add(new ListItem(dr["name"].ToString(), dr["value"].ToString()));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                throw ex;
            }

        }

        private void BindCol(string tabname)
        {
            // Clears ddlColumn and rebuilds it for tabname. For each TalbeTra_Tabname row, a column
            // c1 to c34 or lu1 to lu4 is listed only when its label field is non-empty.
            string sql = "select * from TalbeTra_Tabname where tname='" + EscapeSql(tabname) + "'";
            try
            {
                OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
                // The list is cleared before reading, so the two later binders append after this
                // table's fixed columns and nothing from a previously chosen table remains.
                ddlColumn.Items.Clear();
                while (dr.Read())
                {
                    // Each matching row begins with a "-----" item that has an empty value, so the
                    // first entry is a blank choice; two matching rows would add two separators.
                    ddlColumn.Items.Add(new ListItem("-----", ""));
                    #region CRM
                    if (dr["c1"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c1"].ToString(), "c1"));
                    }
                    if (dr["c2"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c2"].ToString(), "c2"));
                    }
                    if (dr["c3"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c3"].ToString(), "c3"));
                    }
                    if (dr["c4"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c4"].ToString(), "c4"));
                    }
                    if (dr["c5"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c5"].ToString(), "c5"));
                    }
                    if (dr["c6"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c6"].ToString(), "c6"));
                    }
                    if (dr["c7"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c7"].ToString(), "c7"));
                    }
                    if (dr["c8"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c8"].ToString(), "c8"));
                    }
                    if (dr["c9"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c9"].ToString(), "c9"));
                    }
                    if (dr["c10"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c10"].ToString(), "c10"));
                    }

                    if (dr["c11"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c11"].ToString(), "c11"));
                    }
                    if (dr["c12"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c12"].ToString(), "c12"));
                    }
                    if (dr["c13"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c13"].ToString(), "c13"));
                    }
                    if (dr["c14"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c14"].ToString(), "c14"));
                    }
                    if (dr["c15"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c15"].ToString(), "c15"));
                    }
                    if (dr["c16"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c16"].ToString(), "c16"));
                    }
                    if (dr["c17"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c17"].ToString(), "c17"));
                    }
                    if (dr["c18"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c18"].ToString(), "c18"));
                    }
                    if (dr["c19"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c19"].ToString(), "c19"));
                    }
                    if (dr["c20"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c20"].ToString(), "c20"));
                    }
                    if (dr["c21"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c21"].ToString(), "c21"));
                    }
                    if (dr["c22"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c22"].ToString(), "c22"));
                    }
                    if (dr["c23"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c23"].ToString(), "c23"));
                    }
                    if (dr["c24"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c24"].ToString(), "c24"));
                    }
                    if (dr["c25"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c25"].ToString(), "c25"));
                    }
                    if (dr["c26"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c26"].ToString(), "c26"));
                    }
                    if (dr["c27"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c27"].ToString(), "c27"));
                    }
                    if (dr["c28"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c28"].ToString(), "c28"));
                    }
                    if (dr["c29"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c29"].ToString(), "c29"));
                    }
                    if (dr["c30"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c30"].ToString(), "c30"));
                    }
                    if (dr["c31"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c31"].ToString(), "c31"));
                    }
                    if (dr["c32"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c32"].ToString(), "c32"));
                    }
                    if (dr["c33"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c33"].ToString(), "c33"));
                    }
                    if (dr["c34"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["c34"].ToString(), "c34"));
                    }
                    // The lu entries take their labels from clu1..clu4 but use lu1..lu4 as their
                    // values, so TCname returns e.g. lu2 rather than clu2.
                    if (dr["clu1"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["clu1"].ToString(), "lu1"));
                    }
                    if (dr["clu2"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["clu2"].ToString(), "lu2"));
                    }
                    if (dr["clu3"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["clu3"].ToString(), "lu3"));
                    }
                    if (dr["clu4"].ToString() != "")
                    {
                        this.ddlColumn.Items.Add(new ListItem(dr["clu4"].ToString(), "lu4"));
                    }
                    #endregion

                }
                // The reader is closed before the next two queries open their own readers on
                // Db.Conn.
                dr.Close();
                // The call order fixes the list order: fixed columns first, then form controls,
                // then grid columns.
                BindZNCol(tabname);//绑定字段
                BindGridCol(tabname);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                throw ex;
            }
        }

        /// <summary>
        /// Gets or sets the selected table by its ename value, not by its display name.
        /// </summary>
        public string Tname
        {
            get
            {
                return this.ddlTable.SelectedValue;
            }
            set
            {
                try
                {
                    // The old selection is cleared only when the value is found. An unknown value
                    // leaves item null, so setting Selected throws, and the catch logs the error
                    // and leaves the previous selection in place.
                    ListItem item = this.ddlTable.Items.FindByValue(value);
                    if (item != null)
                    {
                        this.ddlTable.ClearSelection();
                    }
                    item.Selected = true;
                }
                catch (Exception ex)
                {
                    LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.ColumnSelect", "");

                }
            }
        }

        /// <summary>
        /// Gets or sets the selected column by its value, such as c3, lu1, a control name or a grid
        /// column name.
        /// </summary>
        public string TCname
        {
            get
            {
                return this.ddlColumn.SelectedValue;
            }
            set
            {
                try
                {
                    // An unknown value follows the same path as in Tname: the exception is logged
                    // and the current column selection stays as it is.
                    ListItem item = this.ddlColumn.Items.FindByValue(value);
                    if (item != null)
                    {
                        this.ddlColumn.ClearSelection();
                    }
                    item.Selected = true;
                }
                catch (Exception ex)
                {
                    LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.ColumnSelect", "");
                }
            }
        }

        /// <summary>
        /// Gets the display name of the chosen table, whereas Tname gives its ename.
        /// </summary>
        public string TTDisplay
        {
            get
            {
                return this.ddlTable.SelectedItem.Text;
            }
        }

        /// <summary>
        /// Gets the label shown for the chosen column, e.g. the text stored in c3 rather than "c3";
        /// right after BindCol this can be the "-----" separator.
        /// </summary>
        public string TCDisplay
        {
            get
            {
                return this.ddlColumn.SelectedItem.Text;
            }
        }
        /// <summary>
        /// Rebuilds the column list for the newly chosen table when the selection change arrives on
        /// postback.
        /// </summary>
        protected void ddlTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindCol(this.ddlTable.SelectedValue);
        }
        /// <summary>
        /// Refills the table list and selects tname; tname must exist in the rebuilt list because
        /// the found item is used directly.
        /// </summary>
        internal void ReBindTable(string tname)
        {
            BindTable();
            this.ddlTable.Items.FindByValue(tname).Selected = true;

        }
        /// <summary>
        /// Lets code outside the control's own events rebuild the column list for the current
        /// table, e.g. after setting Tname.
        /// </summary>
        internal void ddlTable_SelectedIndexChange()
        {
            BindCol(this.ddlTable.SelectedValue);
        }
}
}
