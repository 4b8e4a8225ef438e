/*
 * Renders, for the master record given by the "id" query value, one HTML table per detail table
 * that AD_TreeItem lists under the "Tname" query value, and handles inline editing, bulk row
 * creation and deletion for those rows. Page_Load applies the role level, seeds the period filters
 * in ViewState, sets captions and calls ShowGrid, which for each detail table first runs
 * GetControlLabel (header cells, plus filling Columns and widthList) and then the ShowGrid
 * overload (data rows). All output is a flat sequence of literal, checkbox, image and label
 * controls added to ListView1, so later handlers find rows by scanning ListView1.Controls.
 * ViewState carries the Year/Month/Squr/Day filters and the CanPost flag between requests. Each
 * handler that changes data calls ShowGrid again so the response shows the new rows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Utils;
using System.Collections.Generic;
using CrmWinWebLib.JS;
using CrmWinWebLib.Constants;
using CrmWinLib.Validates;

namespace InfoPath.SubTable
{
    /// <summary>
    /// 网页控件表格内容
    /// </summary>
    public partial class SubContent : System.Web.UI.UserControl
    {
        //传至后台的参数，
        private String Columns = "";
        /// <summary>
        /// Column name to display width, read from GridTable by GetControlLabel and used by the
        /// ShowGrid overload for label widths; cleared and refilled for each detail table, so it
        /// always holds the widths of the table currently being rendered.
        /// </summary>
        private Dictionary<string, Unit> widthList = new Dictionary<string, Unit>();
        /// <summary>
        /// Runs on every request, postbacks included, and rebuilds the whole grid before any
        /// control event handler runs; handlers that change filters or data call ShowGrid again
        /// afterwards.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every load; Button1_Click1 runs after this and flips it, so the panel is
            // visible only in the response to that click.
            this.PanelSub.Visible = false;

            #region 角色验证
            Script.ShowConfirm(this.btnDelete, Langs.GetLang("willDelete", (Dictionary<string, string>)Session["Langs"]));
            // The Tname query value is resolved through AD_TreeItem, and the result is the key
            // GetRole checks for the current user.
            string tname = PageDBUtil.GetNameByID(Request.QueryString["Tname"], "ename", "id", "AD_TreeItem").ToString();

            // The returned level drives the switch and the if-blocks below; a level not handled by
            // any of them leaves the controls as the markup defines them.
            int tt = InfoPath.Entity.Role.GetRole(Session["Name"].ToString(), tname);
            switch (tt)
            {
                case 0:
                    // Response.Redirect with only a URL ends the response, so for level 0 nothing
                    // after this runs.
                    Response.Redirect("../Inside/Home.aspx");
                    break;
                case 1:
                    // Level 1 hides delete, locks all four organization selectors and disables
                    // inline editing; CreateMore visibility is left as the markup sets it.
                    this.btnDelete.Visible = false;
                    UserRange1.DisCorp = true;
                    UserRange1.DisBranch = true;
                    UserRange1.DisDept = true;
                    UserRange1.DisUser = true;
                    this.cbAllowPost.Enabled = false;
                    break;
                case 2:
                case 3:
                    // Levels 2 and 3 show bulk creation, hide delete and lock all four selectors;
                    // only level 2 also loses inline editing, in the check just below.
                    CreateMore.Visible = true;
                    btnDelete.Visible = false;
                    UserRange1.DisCorp = true;
                    UserRange1.DisBranch = true;
                    UserRange1.DisDept = true;
                    UserRange1.DisUser = true;
                    break;
            }
            if (tt == 2)
            {
                this.cbAllowPost.Enabled = false;
            }
            if (tt == 4)
            {
                // Levels 4 to 8 each show bulk creation and lock fewer selectors: 4 and 6 leave
                // the user selector open, 5 and 7 leave department and user open, 8 locks only the
                // corporation; 6, 7 and 8 also show delete.
                CreateMore.Visible = true;
                btnDelete.Visible = false;
                UserRange1.DisCorp = true;
                UserRange1.DisBranch = true;
                UserRange1.DisDept = true;
            }
            if (tt == 5)
            {
                CreateMore.Visible = true;
                btnDelete.Visible = false;
                UserRange1.DisCorp = true;
                UserRange1.DisBranch = true;
            }
            if (tt == 6)
            {
                CreateMore.Visible = true;
                btnDelete.Visible = true;
                UserRange1.DisCorp = true;
                UserRange1.DisBranch = true;
                UserRange1.DisDept = true;
            }
            if (tt ==7)
            {
                CreateMore.Visible = true;
                btnDelete.Visible = true;
                UserRange1.DisCorp = true;
                UserRange1.DisBranch = true;
            }
            if (tt == 8)
            {
                CreateMore.Visible = true;
                btnDelete.Visible = true;
                UserRange1.DisCorp = true;
            }
            #endregion
            // On the first request the filters start as "All", which ShowGrid skips; without these
            // seeds its ToString calls on ViewState would fail. Later requests keep whatever
            // BindViewState stored.
            if (this.ViewState["Year"] == null) this.ViewState["Year"] = "All";
            if (this.ViewState["Month"] == null) this.ViewState["Month"] = "All";
            if (this.ViewState["Squr"] == null) this.ViewState["Squr"] = "All";
            if (this.ViewState["Day"] == null) this.ViewState["Day"] = "All";
            // Disabled on every load; only cbAllowPost_CheckedChanged, which runs after Load,
            // turns it back on.
            this.CreateMore.Enabled = false;
            InitLang();
            ShowGrid();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets so the name can sit inside [ ], e.g. a]b becomes a]]b; null is
        /// returned unchanged.
        /// </summary>
        private static string EscName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Parses with invariant culture and writes the number back out, so only numeric text
        /// reaches the SQL: " 2,024 " becomes "2024", "3.50" stays "3.50", and non-numeric input
        /// such as "All" throws FormatException, which is why callers test for "All" first.
        /// </summary>
        private static string Num(string value)
        {
            return decimal.Parse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the trimmed text only when it is "asc" or "desc" in any case, keeping its
        /// original case (" DESC " gives "DESC"); anything else, null included, gives an empty
        /// string, leaving the default order.
        /// </summary>
        private static string SortDir(string value)
        {
            string dir = value == null ? "" : value.Trim();
            if (string.Equals(dir, "desc", StringComparison.OrdinalIgnoreCase) || string.Equals(dir, "asc", StringComparison.OrdinalIgnoreCase))
            {
                return dir;
            }
            return "";
        }

        private void ShowGrid()
        {
            // An empty list, when AD_TreeItem has no rows for this Tname, leaves ListView1 empty.
            List<string> TableNames = GetTname(Request.QueryString["Tname"]);
            ListView1.Controls.Clear();
            if (TableNames.Count > 0)
            {
                for (int i = 0; i < TableNames.Count; i++)
                {
                    GetControlLabel(TableNames[i]);
                    // Columns is exactly "ID," when GridTable lists no visible column for this
                    // table; that table then gets its header but its rows are not queried.
                    if (this.Columns != "ID,")
                    {
                        this.ShowGrid(TableNames[i], this.ViewState["Year"].ToString(), this.ViewState["Squr"].ToString(), this.ViewState["Month"].ToString(), this.ViewState["Day"].ToString());
                    }
                }
            }

        }


        /// <summary>
        /// Collects the ename of every AD_TreeItem row whose Tname equals masterTb, in reader
        /// order; the reader is closed before returning.
        /// </summary>
        private List<string> GetTname(string masterTb)
        {
            List<string> tablenames = new List<string>();
            string sql = "select ename from AD_TreeItem where Tname='" + Esc(masterTb) + "' ";
            OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
            while (dr.Read())
            {
                tablenames.Add(dr["ename"].ToString());
            }
            dr.Close();
            return tablenames;
        }

        private void GetControlLabel(string tname)
        {

            // Only visible columns (IsHide='N') in OrderNum order; this same order fixes both the
            // header cells and the SELECT list the row pass uses.
            string sql = "select LabelMSG,ColumnName,width from GridTable where Tname='" + Esc(tname) + "' and IsHide='N' order by OrderNum";
            OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
            int i = 0;
            ControlGen.GenLabel(ListView1, "<hr>");
            // Title bar with the detail table's display name and a link that opens GridContentAdd
            // in add mode with isSubTable=Y and the URL-encoded master id, so the new detail row
            // can be tied to this master record.
            ControlGen.GenLabel(ListView1, "<TABLE width=100%><TR  class=WsdnOrgInfo><TD width=50%>[" + PageDBUtil.GetNameByID(tname, "ename", "name", "AD_TreeItem") + "]</TD><TD align=right><A onclick=\"window.open('GridContentAdd.aspx?mode=add&isSubTable=Y&MasterID=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&Tname=" + tname + "','','height=0,width=0,top=0,left=0,location=no,menubar=no,resizable=yes,scrollbars=yes,status=yes,titlebar=no,toolbar=no,directories=no');\" href=\"#\">添加明细</A></TD></TR></TABLE>");
            ControlGen.GenLabel(ListView1, "<table  width=100%><tr class=WsdnOrgTitle1>");
            ControlGen.GenLabel(ListView1, "<th>" + Langs.GetLang("IndexSHT", (Dictionary<string, string>)Session["Langs"]) + "</th>");
            widthList.Clear();
            // Reset per table, then each visible column is appended as "[Name],": with columns A
            // and B the result is "ID,[A],[B],", whose trailing comma lets ShowGrid append its
            // computed columns directly.
            this.Columns = "ID,";
            while (dr.Read())
            {
                this.Columns += "[" + dr["ColumnName"].ToString() + "],";
                ControlGen.GenLabel(ListView1, "<th>");
                ControlGen.GenLabel(ListView1, dr["LabelMSG"].ToString());
                ControlGen.GenLabel(ListView1, "</th>");
                // Add throws on a ColumnName listed twice, and Convert.ToInt32 throws on a
                // non-integer width; the int becomes a pixel Unit.
                widthList.Add(dr["ColumnName"].ToString(), Convert.ToInt32(dr["width"].ToString()));
                ++i;
            }
            dr.Close();
            // These three trailing header cells line up with the three computed fields man,
            // CreateDate and Du that the row pass renders as its last three cells.
            ControlGen.GenLabel(ListView1, "<td>");
            ControlGen.GenLabel(ListView1, Langs.GetLang("UserSHT", (Dictionary<string, string>)Session["Langs"]));
            ControlGen.GenLabel(ListView1, "</td>");
            ControlGen.GenLabel(ListView1, "<td>");
            ControlGen.GenLabel(ListView1, Langs.GetLang("CreateSHT", (Dictionary<string, string>)Session["Langs"]));
            ControlGen.GenLabel(ListView1, "</td>");
            ControlGen.GenLabel(ListView1, "<td>");
            ControlGen.GenLabel(ListView1, Langs.GetLang("EditSHT", (Dictionary<string, string>)Session["Langs"]));
            ControlGen.GenLabel(ListView1, "</td>");
            ControlGen.GenLabel(ListView1, "</tr>");

        }



        //绑定参数
        private void BindViewState()
        {
            // CanPost is always reset; while inline editing is checked the new filter choices are
            // refused with a message and the stored ones stay, otherwise the dropdown values are
            // stored for the next ShowGrid. The dropdown handlers call only this, so their own
            // response still shows the grid built in Page_Load with the earlier values.
            ViewState["CanPost"] = "N";
            if (cbAllowPost.Checked)
            {
                Script.Show(Langs.GetLang("AllowPostFalse", (Dictionary<string, string>)Session["Langs"]));
            }
            else
            {
                this.ViewState["Year"] = ddlYear.SelectedValue;
                this.ViewState["Month"] = ddlMonth.SelectedValue;
                this.ViewState["Squr"] = ddlSqur.SelectedValue;
                this.ViewState["Day"] = ddlDay.SelectedValue;
            }
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        private void InitLang()
        {
            // Session["Langs"] holds the current language table; every caption on the control
            // comes from it by key.
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            btnSearch.Text = Langs.GetLang("btnSearch", lang);
            cbAllowPost.Text = Langs.GetLang("ModeExcel", lang);
            lbDay.Text = Langs.GetLang("lbDay", lang);
            lbMonth.Text = Langs.GetLang("lbMonth", lang);
            lbSqur.Text = Langs.GetLang("lbSqur", lang);
            lbYear.Text = Langs.GetLang("lbYear", lang);
            CreateMore.Text = Langs.GetLang("CreateMore", lang);
            btnDelete.Text = Langs.GetLang("Delete", lang);
            lblSSSQ.Text = Langs.GetLang("SSSQ", lang);

        }

        #region 填充列表

        /// <summary>
        /// Builds and runs one SELECT for a detail table and appends a row of cells per record,
        /// then closes the table. Every filter is added only when its input is set: a period value
        /// not "All" or null, both ends of the date range, a selector value other than "无", or a
        /// chosen search column. Any exception is logged and swallowed, so rows already added stay
        /// in ListView1.
        /// </summary>
        public void ShowGrid(string TableName, string year, string squr, string month, string day)
        {
            try
            {

                // Field order matters to the row loop: field 0 is ID, then the visible columns,
                // then man, CreateDate and Du as the last three. man reads like
                // "[corp]--[branch]--[dept]--[user]"; Du joins year, month and day with 年, 月 and
                // 日, a null part showing as 0, e.g. year 2024, month 3, no day gives "2024年3月0日".
                string sql = "select " + this.Columns + "'['+CorporationID+']--['+BranchID+']--['+DeptID+']--['+UserID+']' as man,CreateDate,";
                sql += "LTRIM(STR(ISNULL(sYear,0))) + '年' + LTRIM(STR(COALESCE(sMonth,0))) + '月' + LTRIM(STR(COALESCE(sDay,0))) + '日' AS Du from [" + EscName(TableName) + "] where MasterID='";
                sql += Esc(Request.QueryString["id"]);
                sql += "' ";

                // Each period filter compares a numeric column with the value passed through Num,
                // so only numbers are written into the SQL.
                if (year != "All" && year != null)
                {

                    sql += " and sYear=" + Num(year);

                }
                if (month != "All" && month != null)
                {

                    sql += " and sMonth=" + Num(month);
                }
                if (squr != "All" && squr != null)
                {
                    sql += " and sSqur=" + Num(squr);
                }
                if (day != "All" && day != null)
                {
                    sql += " and sDay=" + Num(day);
                }
                if (TimeRange1.FromTime != "" && TimeRange1.ToTime != "")
                {
                    // Whole-day inclusive range: DATEDIFF in days is at most 0 when CreateDate
                    // falls on or after the From day and at least 0 when it falls on or before the
                    // To day, so a record created at any hour of either end day is included.
                    sql += " and " +
                        " (DATEDIFF(dd, CreateDate, '" + Esc(TimeRange1.FromTime) + "') <= 0) and " +
                        "  (DATEDIFF(dd, CreateDate, '" + Esc(TimeRange1.ToTime) + "') >= 0)";
                }
                // The literal "无" is the selector value that means no restriction at that
                // organization level.
                if (UserRange1.CorpID != "无")
                {
                    sql += " and CorporationID='" + Esc(UserRange1.CorpID) + "'";
                }
                if (UserRange1.BranchID != "无")
                {
                    sql += " and BranchID='" + Esc(UserRange1.BranchID) + "'";
                }
                if (UserRange1.DeptID != "无")
                {
                    sql += " and DeptID='" + Esc(UserRange1.DeptID) + "'";
                }
                if (UserRange1.UserID != "无")
                {
                    sql += " and UserID='" + Esc(UserRange1.UserID) + "'";
                }
                if (ColumnSearch1.ColumnSelected != "")
                {
                    // Substring match on the chosen column: the search text is wrapped in % on
                    // both sides.
                    sql += " and [" + EscName(ColumnSearch1.ColumnSelected) + "] like '%" + Esc(ColumnSearch1.ColumnValue) + "%'";
                }
                // With both OrderBy and Desc in ViewState the stored column and direction are
                // used; with only OrderBy, the column comes from the OrderBy query value and the
                // database's default ascending order applies.
                if (this.ViewState["OrderBy"] != null)
                {
                    if (this.ViewState["Desc"] != null)
                    {

                        sql += " Order by [" + EscName(this.ViewState["OrderBy"].ToString()) + "] " + SortDir(this.ViewState["Desc"].ToString());
                    }
                    else
                    {
                        sql += " Order by [" + EscName(Request.QueryString["OrderBy"]) + "]";
                    }
                }
                using (OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, sql))
                {
                // i is the 1-based row number shown in the first cell; odd rows get WsdnOrgInfo1
                // and even rows WsdnOrgInfo, giving alternating row styles.
                int i = 1;
                while (dr.Read())
                {
                    if (i % 2 == 1)
                    {
                        ControlGen.GenLabel(ListView1, "<tr class=\"WsdnOrgInfo1\">");
                    }
                    else
                    {
                        ControlGen.GenLabel(ListView1, "<tr class=\"WsdnOrgInfo\">");
                    }
                    ControlGen.GenLabel(ListView1, "<td>" + i.ToString());
                    string id = "";
                    // Each field is placed by position: with Columns "ID,[A],[B]," FieldCount is
                    // 6, so field 0 is ID, 1 and 2 are A and B, 3 is man, 4 is CreateDate and 5 is
                    // Du.
                    for (int n = 0; n < dr.FieldCount; n++)
                    {
                        if (n == 0)
                        {
                            id = dr[n].ToString();
                            //选择删除用的复选框，提示为明细表名
                            ControlGen.GenCKB(ListView1, id, TableName, true);
                            ControlGen.GenLabel(ListView1, "</td>");
                        }
                        else if (n == dr.FieldCount - 3)
                        {
                            ControlGen.GenLabel(ListView1, "<td>");
                            ControlGen.GenStaticIMG(ListView1, "../Icon/users.png", dr[n].ToString());
                            ControlGen.GenLabel(ListView1, "</td>");
                        }
                        else if (n == dr.FieldCount - 2)
                        {
                            ControlGen.GenLabel(ListView1, "<td >");
                            ControlGen.GenStaticIMG(ListView1, "../Icon/calender_alt_date.png", dr[n].ToString());
                            ControlGen.GenLabel(ListView1, "</td>");
                        }
                        else if (n == dr.FieldCount - 1)
                        {
                            ControlGen.GenLabel(ListView1, "<td>");
                            // The last field's cell is the edit link, opening GridContentAdd in
                            // edit mode for this detail table and the row id from field 0; the Du
                            // text goes with the edit icon.
                            ControlGen.GenLabel(ListView1, "<a  onclick=\"window.open('GridContentAdd.aspx?mode=edit&Tname=" + TableName + "&id=" + id + "','','height=0,width=0,top=0,left=0,location=no,menubar=no,resizable=yes,scrollbars=yes,status=yes,titlebar=no,toolbar=no,directories=no');\" href=\"#\" >");


                            ControlGen.GenStaticIMG(ListView1, "../Icon/edit.png", dr[n].ToString());
                            ControlGen.GenLabel(ListView1, "</A>");
                            ControlGen.GenLabel(ListView1, "</td>");
                        }
                        else
                        {
                            // Per cell, the column type is looked up in GridTable: varchar links
                            // to GridContentFile for that column, ntext shows a document icon with
                            // at most the first 25 characters (a 40-character text shows 25), and
                            // any other type becomes a read-only label.
                            if (GetColumnType(dr.GetName(n), TableName) == "varchar")
                            {
                                ControlGen.GenLabel(ListView1, "<td align=center>");
                                ControlGen.GenLabel(ListView1, "<a HREF=GridContentFile.aspx?Tname=" + TableName + "&id=" + id + "&ColumnName=" + dr.GetName(n) + ">");
                                ControlGen.GenStaticIMG(ListView1, "../Icon/drafts.gif", dr[n].ToString());
                                ControlGen.GenLabel(ListView1, "</A>");
                            }
                            else if (GetColumnType(dr.GetName(n), TableName) == "ntext")
                            {
                                ControlGen.GenLabel(ListView1, "<td align=center>");
                                ControlGen.GenStaticIMG(ListView1, "../Icon/document_lined.png", dr[n].ToString() == "" ? "" : (dr[n].ToString().Length < 25 ? dr[n].ToString() : dr[n].ToString().Substring(0, 25)));
                            }
                            else
                            {

                                ControlGen.GenLabel(ListView1, "<td>");
                                Label l = new Label();
                                // The value is HTML-encoded; the column name goes in ToolTip and
                                // the row id in SkinID, the same pairing tb_TextChanged reads from
                                // a TextBox before calling DoPost.
                                l.Text = HttpUtility.HtmlEncode(dr[n].ToString());
                                l.ToolTip = dr.GetName(n);
                                l.SkinID = id;
                                // Finds this column's width from the header pass; a column missing
                                // from widthList keeps the default Label width.
                                foreach (string key in widthList.Keys)
                                {
                                    if (key == dr.GetName(n))
                                    {
                                        l.Width = widthList[key];
                                    }
                                }
                                l.Enabled = false;
                                l.BorderStyle = BorderStyle.None;
                                ListView1.Controls.Add(l);
                            }


                            ControlGen.GenLabel(ListView1, "</td>");
                        }
                    }


                    ControlGen.GenLabel(ListView1, "</tr>");

                    ++i;
                }
                ControlGen.GenLabel(ListView1, "</table>");
                }

            }
            catch (Exception ex)
            {
                // Logged under the GridContent.ShowGrid source name; the caller carries on with
                // the next detail table.
                LogDB.WriteDBLog(ex.ToString(), "Exception", "CrmWin.GridContent.ShowGrid()", "");

            }
        }
        private void GridContentDate_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton imgbtn = (ImageButton)sender;
            // The row id comes from the button's SkinID and the table from the Tname query value.
            Response.Redirect("GridContentAdd.aspx?mode=edit&Tname=" + Request.QueryString["Tname"] + "&id=" + imgbtn.SkinID);

        }

        private void GridContentFile_Click(object sender, ImageClickEventArgs e)
        {
            // The column name travels in the button's CssClass and the row id in its SkinID.
            Response.Redirect("GridContentFile.aspx?Tname=" + Request.QueryString["Tname"] + "&id=" + ((ImageButton)sender).SkinID + "&ColumnName=" + ((ImageButton)sender).CssClass);
        }
        private void img_Click(object sender, ImageClickEventArgs e)
        {
            // DoDelete removes the row and rebuilds the grid.
            DoDelete(((ImageButton)sender).SkinID, Request.QueryString["Tname"]);

        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Changes are saved only while inline editing is checked and CanPost is "Y"; otherwise
            // the typed text is ignored.
            if (this.cbAllowPost.Checked == false)
            {
                return;
            }
            if (ViewState["CanPost"].ToString() == "Y")
            {
                int num = DoPost(tb.SkinID, tb.Text, tb.ToolTip, Request.QueryString["Tname"]);
                // DoPost returns 1 on save; 0 (invalid value) or -1 (missing id or column) marks
                // the box with a red dotted border and puts the focus back in it.
                if (num != 1)
                {
                    tb.BorderStyle = BorderStyle.Dotted;
                    tb.BorderColor = System.Drawing.Color.Red;
                    tb.Focus();
                }
                else
                {
                    tb.BorderStyle = BorderStyle.None;
                }
            }
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="id">更新记录的ID号</param>
        /// <param name="value">更新记录的值</param>
        /// <param name="columnname">更新记录的列名</param>
        /// <param name="table">表名</param>
        /// <returns></returns>
        private int DoPost(string id, string value, string columnname, string table)
        {
            // Returns -1 when id or column is empty, 0 after showing a message when the value
            // fails the check for the column's GridTable type, and 1 once the UPDATE has run.
            // decimal and int values are written unquoted after PageValidate accepts them;
            // nvarchar is checked against ColumnSize from GetLen; any other type is written as a
            // quoted string without a check.
            string sql = "";
            if (id == "" || columnname == "")
            {
                return -1;
            }
            if (GetColumnType(columnname, table) == "decimal")
            {
                if (PageValidate.IsNumber(value))
                {
                    sql = "Update [" + EscName(table) + "] set [" + EscName(columnname) + "]= " + value + " where ID='" + Esc(id) + "'";
                }
                else
                {
                    Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                    return 0;
                }
            }
            else if (GetColumnType(columnname, table) == "int")
            {
                if (PageValidate.IsInt(value))
                {
                    sql = "Update [" + EscName(table) + "] set [" + EscName(columnname) + "]= " + value + " where ID='" + Esc(id) + "'";
                }
                else
                {
                    Script.Show(Langs.GetLang("mustInt", (Dictionary<string, string>)Session["Langs"]));
                    return 0;
                }
            }
            else if (GetColumnType(columnname, table) == "nvarchar")
            {
                int limitlen = Convert.ToInt32(GetLen(columnname, table));
                if (PageValidate.LessLength(value, limitlen))
                {
                    sql = "Update [" + EscName(table) + "] set [" + EscName(columnname) + "]= '" + Esc(value) + "' where ID='" + Esc(id) + "'";
                }
                else
                {
                    Script.Show(Langs.GetLang("LessLength", (Dictionary<string, string>)Session["Langs"]));
                    return 0;
                }
            }
            else
            {
                sql = "Update [" + EscName(table) + "] set [" + EscName(columnname) + "]= '" + Esc(value) + "' where ID='" + Esc(id) + "'";
            }
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
            return 1;
        }

        /// <summary>
        /// 获得列的长度
        /// </summary>
        /// <param name="columnname"></param>
        /// <param name="tname"></param>
        /// <returns></returns>
        private string GetLen(string columnname, string tname)
        {
            // ColumnSize of the column as recorded in GridTable, returned as text for DoPost to
            // convert to an int.
            string sql = "select [ColumnSize] from [GridTable] where Tname='" + Esc(tname) + "' and ColumnName='" + Esc(columnname) + "' ";
            return OleDbHelper.ExecuteScalar(Db.Conn, sql).ToString();
        }
        /// <summary>
        /// 获得列的类型
        /// </summary>
        /// <param name="columnname"></param>
        /// <param name="tname"></param>
        /// <returns></returns>
        private string GetColumnType(string columnname, string tname)
        {
            // ColumnType as recorded in GridTable; callers compare it with "varchar", "ntext",
            // "decimal", "int" and "nvarchar".
            string sql = "select [ColumnType] from [GridTable] where Tname='" + Esc(tname) + "' and ColumnName='" + Esc(columnname) + "' ";
            return OleDbHelper.ExecuteScalar(Db.Conn, sql).ToString();
        }
        /// <summary>
        /// 删除表格内容
        /// </summary>
        /// <param name="id"></param>
        /// <param name="table"></param>
        private void DoDelete(string id, string table)
        {
            // Deletes by ID, then rebuilds every detail table so the row disappears in this
            // response.
            string sql = "Delete from  [" + EscName(table) + "]  where ID='" + Esc(id) + "'";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
            ShowGrid();
        }
        #endregion

        protected void CreateMoreNum_SelectedIndexChanged(object sender, EventArgs e)
        {


        }
        protected void CreateMore_Click(object sender, EventArgs e)
        {
            string sql = "";
            // One INSERT per selected count, all joined into a single batch: a count of 3 gives
            // three statements each ending in ";", every one with its own new GUID as ID.
            for (int i = 0; i < Convert.ToInt32(CreateMoreNum.SelectedValue); i++)
            {
                sql += "insert into   [" + EscName(Request.QueryString["Tname"]) + "](ID,Syear,sSqur,sMonth,sDay,ApplicationID,CorporationID,BranchID,DeptID,UserID)  values ('" + Guid.NewGuid().ToString() + "'";
                // Period values in column order year, quarter, month, day; "All" becomes 0 and any
                // other choice goes through Num.
                if (ddlYear.SelectedValue != "All")
                {
                    sql += "," + Num(ddlYear.SelectedValue);
                }
                else
                {
                    sql += ",0";
                }
                if (ddlSqur.SelectedValue != "All")
                {
                    sql += "," + Num(ddlSqur.SelectedValue);
                }
                else
                {
                    sql += ",0";
                }
                if (ddlMonth.SelectedValue != "All")
                {
                    sql += "," + Num(ddlMonth.SelectedValue);
                }
                else
                {
                    sql += ",0";
                }
                if (ddlDay.SelectedValue != "All")
                {
                    sql += "," + Num(ddlDay.SelectedValue);
                }
                else
                {
                    sql += ",0";
                }
                // ApplicationID is the part of Session["App"] before the first '$', e.g. "X$Y"
                // gives "X"; without a '$' IndexOf returns -1 and Substring throws.
                sql += ",'" + Session["App"].ToString().Substring(0, Session["App"].ToString().IndexOf('$')) + "'";
                sql += ",'" + Session["CorpID"].ToString() + "'";
                sql += ",'" + Session["BranchID"].ToString() + "'";
                sql += ",'" + Session["DeptID"].ToString() + "'";
                sql += ",'" + Session["Name"].ToString() + "'";
                sql += ");";
            }
            // The batch runs in one call, then the grid is rebuilt to show the new blank rows.
            OleDbHelper.ExecuteList(Db.Conn, sql);
            ShowGrid();
        }

        /// <summary>
        /// 点击搜索按首事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Page_Load already rendered with the old filters, so after storing the new ones the
            // grid is rebuilt here; while inline editing is on the search is refused with a
            // message instead.
            this.ViewState["CanPost"] = "N";
            if (cbAllowPost.Checked)
            {
                Script.Show(Langs.GetLang("AllowPostFalse", (Dictionary<string, string>)Session["Langs"]), true, true);
            }
            else
            {
                BindViewState();
                ShowGrid();
            }
        }
        /// <summary>
        ///允许在线编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cbAllowPost_CheckedChanged(object sender, EventArgs e)
        {
            // Turning editing on sets CanPost to "Y", enables bulk creation and enables every
            // TextBox, ImageButton and CheckBox directly inside ListView1; turning it off reverses
            // all of these. The exact-type comparison matches only those classes, not subclasses.
            if (cbAllowPost.Checked)
            {
                this.CreateMore.Enabled = true;
                ViewState["CanPost"] = "Y";
                for (int i = 0; i < ListView1.Controls.Count; i++)
                {
                    if (ListView1.Controls[i].GetType() == typeof(TextBox))
                    {
                        ((TextBox)ListView1.Controls[i]).Enabled = true;
                    }
                    if (ListView1.Controls[i].GetType() == typeof(ImageButton))
                    {
                        ((ImageButton)ListView1.Controls[i]).Enabled = true;
                    }
                    if (ListView1.Controls[i].GetType() == typeof(CheckBox))
                    {

                        ((CheckBox)ListView1.Controls[i]).Enabled = true;
                    }
                }
            }
            else
            {
                this.CreateMore.Enabled = false;
                ViewState["CanPost"] = "N";
                for (int i = 0; i < ListView1.Controls.Count; i++)
                {
                    if (ListView1.Controls[i].GetType() == typeof(TextBox))
                    {
                        ((TextBox)ListView1.Controls[i]).Enabled = false;
                    }
                    if (ListView1.Controls[i].GetType() == typeof(ImageButton))
                    {
                        ((ImageButton)ListView1.Controls[i]).Enabled = false;
                    }
                    if (ListView1.Controls[i].GetType() == typeof(CheckBox))
                    {
                        ((CheckBox)ListView1.Controls[i]).Enabled = false;
                    }
                }
            }
        }
        protected void btnaddGridContent_Click(object sender, EventArgs e)
        {
            // Opens the add page in plain add mode, without the sub-table and master id values the
            // header link passes.
            Response.Redirect("GridContentAdd.aspx?mode=add&Tname=" + Request.QueryString["Tname"]);
        }
        protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dropdown handlers only store the choice; the grid is rebuilt with it by
            // btnSearch_Click or on the next request.
            BindViewState();
        }
        protected void ReportDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindViewState();
        }
        protected void ddlSqur_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindViewState();
        }
        protected void ddlMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindViewState();
        }
        protected void ddlDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindViewState();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Empties the rendered grid for this response only; the next Page_Load builds it
            // again.
            ListView1.Controls.Clear();
        }

        protected void btnViewSearch_Click(object sender, EventArgs e)
        {

        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // One DELETE per checked checkbox, taking the table from ToolTip and the row ID from
            // SkinID, so a single click can remove rows from several detail tables; two checked
            // boxes give "Delete ...;Delete ...;".
            string sql = "";
            for (int i = 0; i < ListView1.Controls.Count; i++)
            {
                if (ListView1.Controls[i].GetType() == typeof(CheckBox))
                {


                    if (((CheckBox)ListView1.Controls[i]).Checked)
                    {
                        sql += "Delete from  [" + EscName(((CheckBox)ListView1.Controls[i]).ToolTip) + "]  where ID='" + Esc(ListView1.Controls[i].SkinID) + "';";

                    }
                }
            }
            // The batch runs and the grid is rebuilt only when at least one box was checked.
            if (sql != "")
            {
                OleDbHelper.ExecuteList(Db.Conn, sql);
                ShowGrid();
            }
        }



        protected void Button1_Click1(object sender, EventArgs e)
        {
            // Page_Load hid the panel earlier in this request, so the toggle makes it visible in
            // this response.
            this.PanelSub.Visible = !this.PanelSub.Visible;
        }
    }
}
