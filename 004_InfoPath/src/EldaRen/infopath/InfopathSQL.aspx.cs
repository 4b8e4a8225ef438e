/*
 * Shows in a DataGrid the rows returned by an SQL statement stored in the AD_TreeItem row selected
 * by the id query value, optionally narrowed by a typed keyword and sorted by a stored column. On
 * first load the page asks that row for a search caption and shows the search controls only when
 * one exists. BindDbGrid then builds the final statement: it takes the stored SQL from getsql and
 * splices in a where, and, or having condition depending on what the stored text already contains.
 * Every helper runs its own query against the same AD_TreeItem row, keyed by QueryId, and closes
 * its reader in a finally block. Paging and the search button rebind through BindDbGrid, and
 * Button1 copies the grid's rows into a session DataTable for a print page.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EldaRen.infopath
{
    public partial class InfopathSQL : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label serachLabel;
        protected System.Web.UI.WebControls.TextBox serachCol;
        protected System.Web.UI.WebControls.Button Btsearch;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Visibility is set only on the first request; Control.Visible is kept in view state,
            // so postbacks keep whatever was chosen here.
            if (!IsPostBack)
            {
                serachLabel.Visible = false;
                serachCol.Visible = false;
                Btsearch.Visible = false;
                
                // An empty caption means the row has no search configured or no row exists for the
                // id, so the search controls stay hidden. GetLab runs a separate query on each
                // call.
                if (GetLab() != "")
                {
                    serachLabel.Visible = true;
                    serachCol.Visible = true;
                    Btsearch.Visible = true;
                    serachLabel.Text = GetLab();
                }

                BindDbGrid(Request.QueryString["id"]);
                // HtmlEncode makes the script value render as literal text in the label.
                Label1.Text = HttpUtility.HtmlEncode(Request.QueryString["script"]);
            }
        }

        /// <summary>
        /// Gives the id as a decimal integer string, or "0" when it is missing or not an integer.
        /// For example "007" becomes "7", and "12abc" becomes "0".
        /// </summary>
        private string QueryId()
        {
            int id;
            return int.TryParse(Request.QueryString["id"], out id) ? id.ToString() : "0";
        }

        /// <summary>
        /// Builds and runs the grid query from the stored statement, the keyword box and the stored
        /// sort column, then binds the first result table.
        /// </summary>
        private void BindDbGrid(string typename)
        {
            string sql = getsql();
            string keyWord;
            if (serachCol.Text == "")
            {
                keyWord = "";
            }
            else
            {
                // Doubling single quotes keeps the keyword inside the quoted literal, so O'Neil
                // becomes O''Neil.
                keyWord = serachCol.Text.Replace("'", "''");
            }
            // serachLabel.Visible is true only when Page_Load found a search caption.
            if (serachLabel.Visible && keyWord != "")
            {
                // 条件放在保存的 SQL 的 group by / order by 之前
                int group = sql.ToLower().IndexOf("group by"), order = sql.ToLower().IndexOf("order by");
                // The insertion point is the "order by" position when one exists, otherwise the
                // end. For "select a from t order by a", order is 16, so the condition goes in
                // before "order by".
                int end = order > 0 ? order : sql.Length;
                // hasWhere scans the stored info text. It returns -1 when "where" is absent and 0
                // when no row exists, so either result takes the else branch. For "select * from t
                // where x=1 group by y", " and col='kw' " is inserted just before "group by".
                if (hasWhere() > 0)
                {
                    sql = sql.Insert(group > 0 ? group : end, " and " + GetCol() + "='" + keyWord + "' ");
                }
                else
                {
                    // This branch runs when the statement has "group by" but no "where". The
                    // condition is appended as a having clause on havingCol, placed before any
                    // "order by". For example, "select y from t group by y" becomes "... group by
                    // y having h='kw' ".
                    if (hashaving() > 0)
                    {
                        sql = sql.Insert(end, " having " + GetHaving() + "='" + keyWord + "' ");
                    }
                    else
                    {
                        // This branch covers a statement with neither "where" nor "group by". A
                        // where clause is inserted before "order by" or at the end.
                        sql = sql.Insert(end, " where " + GetCol() + "='" + keyWord + "' ");
                    }
                }
            }
            // 排序字段 orderCol 有值时加 order by (保存的 SQL 里本身有 order by 时再加会出错)
            if (Getorder() != "")
            {
                sql = sql + " order by " + Getorder();
            }

            DataSet ds = new DataSet();
            // The final statement is written to the ASP.NET trace under "sql0" and appears when
            // tracing is enabled.
            Trace.Write("sql0", sql);
            ds = CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn, sql);

            // Session["PageSize"] must be set before this runs; a missing value throws here.
            DataGrid1.PageSize = Convert.ToInt32(Session["PageSize"].ToString());
            DataGrid1.DataSource = ds.Tables[0].DefaultView;
            DataGrid1.DataBind();
        }
        /// <summary>
        /// Returns the position of "where" in the lowercased stored info text, or 0 when no row
        /// matches.
        /// </summary>
        private int hasWhere()
        {
            string SQL = "select top 1 info from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);
            try
            {
                if (dbread.Read())
                {
                    return dbread["info"].ToString().ToLower().IndexOf("where");
                }
                else
                {
                    return 0;
                }
            }
            finally
            {
                dbread.Close();
            }

        }

        /// <summary>
        /// This searches for "group by", not "having". BindDbGrid uses a positive result to choose
        /// the having branch.
        /// </summary>
        private int hashaving()
        {
            string SQL = "select top 1 info from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);

            try
            {
                if (dbread.Read())
                {
                    return dbread["info"].ToString().ToLower().IndexOf("group by");

                }
                else
                {
                    return 0;
                }
            }
            finally
            {
                dbread.Close();
            }
        }
        /// <summary>
        /// Returns the position of "order by" in the lowercased stored info text, or 0 when no row
        /// matches.
        /// </summary>
        private int hasorder()
        {
            string SQL = "select top 1 info from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);
            try
            {
                if (dbread.Read())
                {
                    return dbread["info"].ToString().ToLower().IndexOf("order by");

                }
                else
                {
                    return 0;
                }
            }
            finally
            {
                dbread.Close();
            }
        }
        /// <summary>
        /// Returns the column name compared with the keyword in the where or and clauses, or ""
        /// when no row matches.
        /// </summary>
        private string GetCol()
        {
            string SQL = "select top 1 serachCol from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);
            try
            {
                if (dbread.Read())
                {
                    return dbread["serachCol"].ToString();

                }
                else
                {
                    return "";
                }
            }
            finally
            {
                dbread.Close();
            }

        }

        private string GetHaving()
        {
            string SQL = "select top 1 havingCol from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);
            try
            {
                if (dbread.Read())
                {
                    return dbread["havingCol"].ToString();

                }
                else
                {
                    return "";
                }
            }
            finally
            {
                dbread.Close();
            }

        }
        /// <summary>
        /// An empty result means no "order by" is appended.
        /// </summary>
        private string Getorder()
        {
            string SQL = "select top 1 orderCol from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);
            try
            {
                if (dbread.Read())
                {
                    return dbread["orderCol"].ToString();

                }
                else
                {
                    return "";
                }
            }
            finally
            {
                dbread.Close();
            }
        }
        private string GetLab()
        {
            string SQL = "select top 1 serachLabel from  [AD_TreeItem] where id=" + QueryId();
            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, SQL);
            try
            {

                if (dbread.Read())
                {
                    return dbread["serachLabel"].ToString();

                }
                else
                {
                    return "";

                }
            }
            finally
            {
                dbread.Close();
            }
        }


        /// <summary>
        /// Returns the stored statement with double quotes turned into single quotes, so "a"
        /// becomes 'a'. Lowercase "delete" and "drop" are each replaced by a space. The result is
        /// "" when no row matches.
        /// </summary>
        private string getsql()
        {
            string sql = "";

            sql = "select top 1 * from  [AD_TreeItem] where id=" + QueryId();
            Trace.Write("sql", sql);

            OleDbDataReader dbread = CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sql);
            try
            {
                if (dbread.Read())
                {
                    string typSQLL = dbread["info"].ToString().Replace("\"", "'").Replace("delete", " ").Replace("drop", " ");
                    return typSQLL;
                }
                else
                {
                    return "";
                }
            }
            finally
            {
                dbread.Close();
            }
        }



        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the Load and click handlers are attached
        /// before those events fire.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Btsearch.Click += new System.EventHandler(this.Button2_Click);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // The DataGrid needs its data bound again to show the new page. serachCol still holds
            // its posted text, so the keyword filter stays applied.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindDbGrid(Request.QueryString["id"]);
        }

        /// <summary>
        /// Rebuilds the grid's current contents as an all-string DataTable and passes it to the
        /// Word print page through the session.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            DataTable dTable = new DataTable();
            // 列由查询结果自动生成，不在 DataGrid1.Columns 中：列名取自表头行
            DataGridItem header = null;
            // Controls[0] is the grid's rendered table, whose children are the header, item and
            // pager rows.
            foreach (DataGridItem item in DataGrid1.Controls[0].Controls)
            {
                if (item.ItemType == ListItemType.Header) header = item;
            }
            for (int i = 0; i < header.Cells.Count; i++)
            {
                // Columns are named by header text, so two headers with the same text make
                // Columns.Add throw.
                dTable.Columns.Add(new System.Data.DataColumn(header.Cells[i].Text, typeof(string)));
            }
            // Items holds only the data rows the grid currently renders, so only those rows are
            // copied.
            for (int i = 0; i < this.DataGrid1.Items.Count; i++)
            {

                DataRow dRow = dTable.NewRow();
                for (int j = 0; j < dTable.Columns.Count; j++)
                {
                    dRow[j] = DataGrid1.Items[i].Cells[j].Text;
                }

                dTable.Rows.Add(dRow);

            }

            Session["PrintInfo"] = dTable;
            // Redirect ends this response; the print page reads Session["PrintInfo"].
            Response.Redirect("../include/PrintInfoWord.aspx");
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            // Rebinds with the current keyword box text applied.
            BindDbGrid(Request.QueryString["id"]);
        }
    }
}
