/*
 * Renders and saves a data-entry form for one row of a database table whose name comes from the
 * Tname query value, with the fields described by the GridTable rows for that table. On each
 * request Page_Load picks a one-, two- or three-column layout method, which rebuilds the input
 * controls inside ListView1 and records their column names in Columns. On the first edit-mode load
 * it then fills those controls from the stored row, and it applies the user's role level to the
 * submit and delete buttons. The submit handler walks ListView1 in the same order to build an
 * UPDATE or INSERT, so the INSERT's values only line up with Columns when each GridTable row
 * yields exactly one TextBox, DropDownList, CheckBoxList or RadioButtonList. ContentID, Columns
 * and dict are set during Page_Load and read by the button handlers, which run after it.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Globalization;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Utils;
using CrmWinWebLib.JS;
using CrmWinWebLib.Constants;
namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// Code-behind for the form page. ASP.NET wires the protected control fields to the page's
    /// server controls by ID, while the per-column inputs are created at run time inside ListView1
    /// on every request.
    /// </summary>
    public class GridContentAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label lblSSSQ;
        /// <summary>
        /// The four period drop-downs map to the sYear, sSqur, sMonth and sDay columns. BindDate
        /// selects their stored values, and the submit handler writes 0 for any of them left on the
        /// placeholder item.
        /// </summary>
        protected DropDownList ddlYear;
        protected Label lbYear;
        protected DropDownList ddlSqur;
        protected Label lbSqur;
        protected DropDownList ddlMonth;
        protected Label lbMonth;
        protected DropDownList ddlDay;
        protected Label lbDay;
        protected CheckBox IsPublic;
        protected Button btnSubmit;
        protected Button btnDel;
        protected Button btnHistory;
        protected Button btnViewOneColumn;
        protected Button btnViewTwoColumn;
        protected Button btnViewThreeColumn;
        protected Button btnPrint;
        protected Button btnBack;
        protected Panel plPrint;
        /// <summary>
        /// Holds both the generated layout HTML and the generated input controls. The binding and
        /// saving loops scan only its direct children and match them by exact type, so the order in
        /// which controls are added here is the order their values are saved.
        /// </summary>
        protected PlaceHolder ListView1;
        protected Label Label1;
        protected InfoPath.SubTable.SubContent SubContent1;
        protected Label Label2;
        protected LinkTable LinkTable1;
        protected Label Label10;
        protected InfoPath.WorkFlow.WFApproveList WFApproveList1;
        protected InfoPath.WorkFlow.Approve Approve1;
        /// <summary>
        /// System fields of the stored row, filled by BindEdit. Page_Load's role checks compare
        /// UserID, DeptID and BranchID with the matching session values to decide whether this user
        /// may submit.
        /// </summary>
        protected Label CorporationID;
        protected Label BranchID;
        protected Label DeptID;
        protected Label UserID;
        protected Label CreateDate;

        /// <summary>
        /// Key of the record. In edit mode it is the id query value. Otherwise it is a fresh Guid
        /// made on every request, so an insert uses the Guid created during the postback that
        /// submits it, not one from an earlier request.
        /// </summary>
        string ContentID="";
        /// <summary>
        /// Language strings taken from Session["Langs"] by InitLang. The submit handler reuses them
        /// for its success messages.
        /// </summary>
        Dictionary<string, string> dict = new Dictionary<string, string>();
        /// <summary>
        /// Column list for the INSERT. It starts with ID so that ContentID fills that column, and
        /// each layout method appends "[name]," for each GridTable row. For example, columns Amount
        /// and Note give "ID,[Amount],[Note],", and the INSERT appends the fixed system columns
        /// right after the trailing comma.
        /// </summary>
        string Columns = "ID,";

        /// <summary>
        /// Runs before any button handler, so everything the handlers need (generated controls,
        /// ContentID, Columns, button states) is rebuilt here on every request, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Attaches a client-side confirmation, using the localized willDelete text, to the
            // delete button.
            Script.ShowConfirm(btnDel, Langs.GetLang("willDelete", (Dictionary<string, string>)Session["Langs"]));


            // Delete starts enabled only in edit mode. The role checks at the end of this method
            // can still turn it off.
            if (Page.Request.QueryString["mode"] == "edit")
            {
                btnDel.Enabled = true;
            }
            else
            {
                btnDel.Enabled = false;
            }


            StringFormat.IsDefault();
            
            // Must come before the edit branch: InitLang hides Approve1, and the branch below
            // shows it again when a workflow instance id is present.
            InitLang();
            //update
            if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
            {
                // Edit mode needs mode=edit and an id. A missing id is null, which passes both
                // inequality tests, so ContentID can then be null.
                ContentID = Page.Request.QueryString["id"];
                // When a workflow instance id is given, the Approve control takes the place of the
                // submit button.
                if (Page.Request.QueryString["wfinsid"] != null)
                {
                    Approve1.Visible = true;
                    btnSubmit.Visible = false;
                }
                else
                {
                    Approve1.Visible = false;
                }
                //如果是查看
                if (Page.Request.QueryString["view"] == "Y")
                {
                    // View-only access (view=Y) hides both approving and submitting, overriding
                    // the workflow case above.
                    Approve1.Visible = false;
                    btnSubmit.Visible = false;
                }
                // Called only after ContentID is set, since it looks up workflow state by that
                // key. An archived workflow hides the submit button.
                WfFinish();
                // Writes a view entry to the log on every edit-mode load, postbacks included.
                LogDB.SqlLog(Request.QueryString["id"], "查看", "查看", Request.QueryString["Tname"], Session["Name"].ToString());
            }
            else
            {
                ContentID = System.Guid.NewGuid().ToString();
                // SubContent1 is shown only while a stored record is open. In add mode it is
                // hidden.
                SubContent1.Visible = false;
            }
            
            //根据查看方式得到列布局
            if (Request.QueryString["ViewColumn"] == null)
            {
                // Missing ViewColumn or One gives the single-column layout. Any value other than
                // One, Two or Three calls no layout at all, leaving ListView1 without inputs and
                // Columns as just "ID,".
                GetControlLabel();
            }
            else if (Request.QueryString["ViewColumn"].ToString() == "One")
            {
                GetControlLabel();
            }
            else if (Request.QueryString["ViewColumn"].ToString() == "Two")
            {
                // Two and Three pick layouts that support fewer item types than the single-column
                // one. All three append to Columns, so exactly one of them must run per request.
                GetControlLabel2Column();
            }
            else if (Request.QueryString["ViewColumn"].ToString() == "Three")
            {
                GetControlLabel3Column();
            }

            // Runs after the layout so the generated controls exist for BindEdit to fill by ID. It
            // also runs before the role checks below, which read the UserID, DeptID and BranchID
            // labels it fills.
            GetEditData();
            // Looks up the ename of the AD_TreeItem row whose id equals Tname. That name, not
            // Tname itself, is what the role lookup below receives.
            string TableName = PageDBUtil.GetNameByID(Request.QueryString["Tname"], "ename", "id", "AD_TreeItem").ToString();
            
            Session["lookuptable"] = Request.QueryString["Tname"];

            // Role level of the current user for this table. The if-chain below maps each level to
            // the submit button state, and a level not listed leaves the button as declared.
            int intRoles = Entity.Role.GetRole(Session["Name"].ToString(), TableName);

            if (intRoles == 0)
            {
                // Level 0 shows a setup message and sends the browser to the home page by script.
                // The rest of this method still runs on the server.
                Script.Show("您在添加项目后，必须配置应用程序权限、用户的角色权限、数据权限，方能使用项目！");
                Script.JavaScriptLocationHref("../Inside/Home.aspx");
            }
            // Level 1 disables submit, and therefore delete as well through the final line of this
            // method.
            if (intRoles == 1)
            {
                this.btnSubmit.Enabled = false;
            }
            if (intRoles == 2)
            {
                // Level 2 may add but not edit: submit is enabled only outside edit mode.
                if (Page.Request.QueryString["mode"] != "edit")
                    this.btnSubmit.Enabled = true;
            }
            if (intRoles == 3)
            {

                // Levels 3 to 7 enable submit only when the stored row's user, department or
                // branch (the labels BindEdit fills) matches the session value. Levels 6 and 7 run
                // the same tests as 4 and 5.
                if (UserID.Text == Session["Name"].ToString())
                    this.btnSubmit.Enabled = true;
            }
            if (intRoles == 4)
            {

                if (DeptID.Text == Session["DeptID"].ToString())
                    this.btnSubmit.Enabled = true;
            }
            if (intRoles == 5)
            {

                if (BranchID.Text == Session["BranchID"].ToString())
                    this.btnSubmit.Enabled = true;
            }
            if (intRoles == 6)
            {

                if (DeptID.Text == Session["DeptID"].ToString())
                    this.btnSubmit.Enabled = true;
            }
            if (intRoles == 7)
            {

                if (BranchID.Text == Session["BranchID"].ToString())
                    this.btnSubmit.Enabled = true;
            }
            if (intRoles == 8)
            {
                // Level 8 enables submit without any ownership test.
                this.btnSubmit.Enabled = true;
            }
            // Delete needs both edit mode and submit rights. For example, level 1 in edit mode
            // ends with delete disabled even though it started enabled.
            btnDel.Enabled = btnDel.Enabled && btnSubmit.Enabled;
           

        }
        /// <summary>
        /// Loads stored values only on the first request. On postback the controls keep what the
        /// user posted instead of being reset from the database. BindEdit and BindDate each read
        /// the row with their own query.
        /// </summary>
        private void GetEditData()
        {
            if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
            {
                if (IsPostBack == false)
                {
                    BindEdit(Page.Request.QueryString["id"]);
                    BindDate(Page.Request.QueryString["id"]);
                }
            }

        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so O'Neil becomes O''Neil.
        /// Null stays null, and concatenating null adds nothing to the SQL text.
        /// </summary>
        private static string SqlValue(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for use inside a [ ]-quoted name, so a]b becomes a]]b. Null
        /// stays null.
        /// </summary>
        private static string SqlName(string s)
        {
            return s == null ? null : s.Replace("]", "]]");
        }

        /// <summary>
        /// 复选列表中选中的全部值，以逗号分隔
        /// </summary>
        private static string CheckedValues(CheckBoxList list)
        {
            // Items A, B and C with A and C ticked give "A,C", and no ticked items give an empty
            // string. BindEdit splits this same comma format when it restores the ticks.
            List<string> values = new List<string>();
            foreach (ListItem item in list.Items)
                if (item.Selected) values.Add(item.Value);
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// URL-encodes the value and also turns apostrophes into %27, which UrlEncode leaves
        /// unchanged. For example, a b'c becomes a+b%27c. The result is placed into generated links
        /// and redirect URLs.
        /// </summary>
        private static string UrlPart(string s)
        {
            return s == null ? null : HttpUtility.UrlEncode(s).Replace("'", "%27");
        }

        private static string SqlNumber(string s)
        {
            // Re-renders the text as an invariant-culture decimal so the SQL gets a plain number:
            // " 12.50" becomes 12.50 and -3 stays -3. Thousands separators such as 1,000 or any
            // non-numeric text throw FormatException, and null throws ArgumentNullException, which
            // ends the request.
            return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Selects the stored sYear, sMonth, sSqur and sDay in their drop-downs. A stored 0 selects
        /// the first item, mirroring how the submit handler stores a placeholder choice as 0. Any
        /// non-zero stored value must exist in the list, because a null from FindByValue is used
        /// directly and throws NullReferenceException.
        /// </summary>
        private void BindDate(string id)
        {
            string str_sql;
            OleDbDataReader odr;
            // Reads only the four period columns for this id. The table name is bracket-escaped
            // and the id is quote-escaped.
            str_sql = "select sYear,sMonth,sSqur,sDay from [" + SqlName(Request.QueryString["Tname"]) + "] where id='" + SqlValue(id) + "'";
            
            odr  = OleDbHelper.ExecuteReader(Db.Conn, str_sql);
            while (odr.Read())
            {
                if (odr["sYear"].ToString() == "0")
                { ddlYear.SelectedIndex = 0; }
                else
                {
                    ddlYear.Items.FindByValue(odr["sYear"].ToString()).Selected = true;
                }
                if (odr["sMonth"].ToString() == "0")
                { ddlMonth.SelectedIndex = 0; }
                else
                {
                    ddlMonth.Items.FindByValue(odr["sMonth"].ToString()).Selected = true;
                }
                if (odr["sSqur"].ToString() == "0")
                { ddlSqur.SelectedIndex = 0; }
                else
                {
                    ddlSqur.Items.FindByValue(odr["sSqur"].ToString()).Selected = true;
                }
                if (odr["sDay"].ToString() == "0")
                { ddlDay.SelectedIndex = 0; }
                else
                {
                    ddlDay.Items.FindByValue(odr["sDay"].ToString()).Selected = true;
                }
            }
            odr.Close();
        }

        /// <summary>
        /// Copies the stored row into the page: system fields go into their labels, then each
        /// generated input is filled by using its control ID as the column name. A control ID with
        /// no matching column makes the reader indexer throw, so generated IDs must match the
        /// table's columns.
        /// </summary>
        private void BindEdit(string id)
        {
            string str_sql;
            OleDbDataReader odr;
            
            // Selects the whole row so every generated control can find its column by name.
            str_sql = "select * from [" + SqlName(Request.QueryString["Tname"]) + "] where id='" + SqlValue(id) + "'";
            odr = OleDbHelper.ExecuteReader(Db.Conn, str_sql);

            while (odr.Read())
            {
                //绑定系统字段信息
                CorporationID.Text = odr["CorporationID"].ToString();
                BranchID.Text = odr["BranchID"].ToString();
                DeptID.Text = odr["DeptID"].ToString();
                UserID.Text = odr["UserID"].ToString();
                CreateDate.Text = odr["CreateDate"].ToString();

               
                //绑定自定义字段信息
                for (int i = 0; i < this.ListView1.Controls.Count; i++)
                {
                    // Only exact types match, so controls of derived types are not filled. Text
                    // boxes get the column's plain ToString form, so a datetime shows in the
                    // current culture's format.
                    if ((this.ListView1.Controls[i].GetType()) == typeof(TextBox))
                    {
                        ((TextBox)this.ListView1.Controls[i]).Text = odr[((TextBox)this.ListView1.Controls[i]).ID].ToString();
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(DropDownList))
                    {
                        // A stored value that is not among the list's items is skipped and leaves
                        // the default selection in place.
                        if (((DropDownList)this.ListView1.Controls[i]).Items.FindByValue(odr[((DropDownList)this.ListView1.Controls[i]).ID].ToString()) != null)
                            ((DropDownList)this.ListView1.Controls[i]).Items.FindByValue(odr[((DropDownList)this.ListView1.Controls[i]).ID].ToString()).Selected = true;
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(CheckBoxList))
                    {
                        //多个选中值以逗号分隔保存
                        foreach (string value in odr[((CheckBoxList)this.ListView1.Controls[i]).ID].ToString().Split(','))
                            if (((CheckBoxList)this.ListView1.Controls[i]).Items.FindByValue(value) != null)
                                ((CheckBoxList)this.ListView1.Controls[i]).Items.FindByValue(value).Selected = true;
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(RadioButtonList))
                    {
                        // Radio lists follow the same rule as drop-downs: only a stored value
                        // present in the list is selected.
                        if (((RadioButtonList)this.ListView1.Controls[i]).Items.FindByValue(odr[((RadioButtonList)this.ListView1.Controls[i]).ID].ToString()) != null)
                            ((RadioButtonList)this.ListView1.Controls[i]).Items.FindByValue(odr[((RadioButtonList)this.ListView1.Controls[i]).ID].ToString()).Selected = true;
                    }
                }
                // IsPublic is ticked only for a stored Y. Any other value leaves the box as it
                // was.
                if (odr["IsPublic"].ToString() == "Y")
                    IsPublic.Checked = true;
            }
            odr.Close();
        }
        //语言
        private void InitLang()
        {
            // Session["Langs"] must already hold the dictionary. Every label, button text and
            // later message on this page is looked up in it by key.
            dict = (Dictionary<string, string>)Session["Langs"];
            lbDay.Text = Langs.GetLang("lbDay", dict);
            lbMonth.Text = Langs.GetLang("lbMonth", dict);
            lbSqur.Text = Langs.GetLang("lbSqur", dict); ;
            lbYear.Text = Langs.GetLang("lbYear", dict); ;
            // The default submit text is the Add string plus titGridContent. Edit mode replaces it
            // with the Edit string.
            btnSubmit.Text = Langs.GetLang("Add", dict) + Langs.GetLang("titGridContent", dict);
            Approve1.Visible = false;
            if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
            {
                btnSubmit.Text = Langs.GetLang("Edit", dict);
            }
            btnBack.Text = Langs.GetLang("Back", dict);
            lblSSSQ.Text = Langs.GetLang("SSSQ", dict);
            IsPublic.Text = Langs.GetLang("IsPublic", dict);

            // Captions for the three layout buttons, whose handlers reload the page with a
            // ViewColumn value.
            btnViewOneColumn.Text = Langs.GetLang("ViewOneColumn", dict);
            btnViewTwoColumn.Text = Langs.GetLang("ViewTwoColumn", dict);
            btnViewThreeColumn.Text = Langs.GetLang("ViewThreeColumn", dict);

        }

        /// <summary>
        /// Disables each TextBox that is a direct child of ListView1. Nested text boxes and other
        /// input types stay enabled.
        /// </summary>
        private void AllTextBoxDisable()
        {
            for (int i = 0; i < (this.ListView1.Controls.Count); i++)
            {
                if ((this.ListView1.Controls[i].GetType()) == typeof(TextBox))
                {
                    ((TextBox)this.ListView1.Controls[i]).Enabled = false;
                }
            }
        }
        /// <summary>
        /// 配置Label,ddl,ckb,rdb标签
        /// </summary>
        private void GetControlLabel()
        {
            // Clears ListView1 first so repeated generation does not duplicate controls. Columns,
            // however, is only appended to, so at most one layout method may run per request.
            this.ListView1.Controls.Clear();
            // The GridTable rows for this Tname, in OrderNum order, decide both the on-screen
            // order and, through Columns, the INSERT's column order.
            string Sql = "select LabelMSG,ColumnName,ColumnType," +
                            "ItemType,ItemConfigType,BindTable,ValueColumn,IsLookup from GridTable where Tname='" + SqlValue(Request.QueryString["Tname"]) + "'  order by OrderNum";
            OleDbDataReader odrControlLabel = OleDbHelper.ExecuteReader(Db.Conn,Sql);
            int i = 0;
            // Each field becomes one table row: a 15%-wide label cell and an input cell, written
            // as literal HTML through ControlGen.GenLabel.
            ControlGen.GenLabel(ListView1, "<table border=1 width=100%>");

            while (odrControlLabel.Read())
            {
                // Adds this row's column to Columns before any control is made. There is one entry
                // per GridTable row whatever its ItemType, so each row must produce exactly one
                // saved control.
                Columns = Columns + "[" + odrControlLabel["ColumnName"].ToString() + "],";
                ControlGen.GenLabel(ListView1, "<tr>");

                // LabelMSG goes into the cell as raw HTML.
                string Text = "<td valign=center width=15%>" + odrControlLabel["LabelMSG"].ToString();
                Text += "</td>";
                ControlGen.GenLabel(ListView1, Text);

                ControlGen.GenLabel(ListView1, "<td>");
                // Edit mode uses the plain generators, while add mode uses the Default variants,
                // which also receive session values such as the user name, department or
                // corporation.
                if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
                {
                    // ItemType decides the input. ddl, ckb and rdb pass ItemConfigType, with 4 as
                    // the last argument for the lists. EMP and DEP pass the session corporation
                    // and COP only the column. DAT passes BindTable and ValueColumn, with IsLookup
                    // Y choosing the lookup form. Any other ItemType falls back to a text box
                    // shaped by ColumnType.
                    if (odrControlLabel["ItemType"].ToString() == "ddl")
                    {

                        ControlGen.GenDDL(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString());
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "ckb")
                    {
                        ControlGen.GenCKBList(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "rdb")
                    {
                        ControlGen.GenRDBList(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                    }

                    else if (odrControlLabel["ItemType"].ToString() == "EMP")
                    {
                        ControlGen.GenEMP(ListView1, odrControlLabel["ColumnName"].ToString(),Session["CorpID"].ToString());
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "DEP")
                    {
                        ControlGen.GenDEP(ListView1, odrControlLabel["ColumnName"].ToString(), Session["CorpID"].ToString());
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "COP")
                    {
                        ControlGen.GenCOP(ListView1, odrControlLabel["ColumnName"].ToString());

                    }
                    else if (odrControlLabel["ItemType"].ToString() == "DAT")
                    {
                        if (odrControlLabel["IsLookup"].ToString() == "Y")
                        {
                            ControlGen.GenLookUpDAT(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["BindTable"].ToString(), odrControlLabel["ValueColumn"].ToString());
                        }
                        else
                        {
                            ControlGen.GenDAT(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["BindTable"].ToString(), odrControlLabel["ValueColumn"].ToString());
                        }
                    }
                    else
                    {
                        // In edit mode a varchar column gets a disabled text box, followed by an
                        // icon link to GridContentFile.aspx for this record and column.
                        if (odrControlLabel["ColumnType"].ToString() == "varchar")
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());

                            if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
                            {
                                //点击字段名称，跳转到上传页面
                                ControlGen.GenLabel(ListView1, "<a HREF=GridContentFile.aspx?Tname=" + UrlPart(Request.QueryString["Tname"]) + "&id=" + ContentID + "&ColumnName=" + odrControlLabel["ColumnName"].ToString() + ">");
                                //在text的右边加一个“已有附件的”图片
                                ControlGen.GenStaticIMG(ListView1, "../Icon/drafts.gif", odrControlLabel["ColumnName"].ToString());
                                ControlGen.GenLabel(ListView1, "</A>");
                            }
                        }
                        else
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());
                        }
                    }
                }
                else
                {
                    if (odrControlLabel["ItemType"].ToString() == "ddl")
                    {
                        ControlGen.GenDDLDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString());

                    }
                    else if (odrControlLabel["ItemType"].ToString() == "ckb")
                    {
                        ControlGen.GenCKBListDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4);
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "rdb")
                    {
                        ControlGen.GenRDBListDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "EMP")
                    {
                        // Add-mode employee, department and corporation inputs receive the current
                        // user name, department and corporation from the session.
                        ControlGen.GenEMPDefault(ListView1, odrControlLabel["ColumnName"].ToString(), Session["Name"].ToString(), Session["CorpID"].ToString());
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "DEP")
                    {
                        ControlGen.GenDEPDefault(ListView1, odrControlLabel["ColumnName"].ToString(), Session["DeptID"].ToString(), Session["CorpID"].ToString());
                    }
                    else if (odrControlLabel["ItemType"].ToString() == "COP")
                    {
                        ControlGen.GenCOPDefault(ListView1, odrControlLabel["ColumnName"].ToString(), Session["CorpID"].ToString());

                    }
                    else if (odrControlLabel["ItemType"].ToString() == "DAT")
                    {
                        if (odrControlLabel["IsLookup"].ToString() == "Y")
                        {
                            ControlGen.GenLookUpDAT(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["BindTable"].ToString(), odrControlLabel["ValueColumn"].ToString());
                        }
                        else
                        {
                            ControlGen.GenDAT(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["BindTable"].ToString(), odrControlLabel["ValueColumn"].ToString());
                        }
                    }
                    else
                    {
                        // Only the add-mode single-column layout uses ControlGen.GenDateTime for
                        // datetime columns. Elsewhere such columns get a text box with the
                        // calendar script.
                        if (odrControlLabel["ColumnType"].ToString() == "datetime")
                        {
                            ControlGen.GenDateTime(ListView1, odrControlLabel["ColumnName"].ToString());
                        }
                        else
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());
                        }
                    }
                }
                ControlGen.GenLabel(ListView1, "</td>");
                ControlGen.GenLabel(ListView1, "</tr>");
                i++;

            }
            odrControlLabel.Close();
            ControlGen.GenLabel(ListView1, "</table>");
        }

        /// <summary>
        /// 配置Label,ddl,ckb,rdb标签
        /// </summary>
        private void GetControlLabel2Column()
        {
            // Two fields per table row: a <tr> opens when i is even and closes when i is odd, so
            // fields 0 and 1 share a row and field 2 starts the next. With an odd count, the last
            // row gets no </tr> before </table>.
            this.ListView1.Controls.Clear();
            // Reads fewer GridTable columns than the single-column layout, so only ddl, ckb, rdb
            // and text boxes are produced here. EMP, DEP, COP and DAT rows become plain text
            // boxes.
            string Sql = "select LabelMSG,ColumnName,ColumnType," +
                            "ItemType,ItemConfigType from GridTable where Tname='" + SqlValue(Request.QueryString["Tname"]) + "'  order by OrderNum";
            OleDbDataReader odrControlLabel = OleDbHelper.ExecuteReader(Db.Conn, Sql);
            int i = 0;
            ControlGen.GenLabel(ListView1, "<table border=1 width=100%>");

            while (odrControlLabel.Read())
            {
                // As in the single-column layout, each GridTable row adds exactly one Columns
                // entry.
                Columns = Columns + "[" + odrControlLabel["ColumnName"].ToString() + "],";
                if (i % 2 == 0)
                {
                    ControlGen.GenLabel(ListView1, "<tr>");
                }

                // Labels are bold in this layout, unlike the single-column one.
                string Text = "<td valign=center width=15%><b>" + odrControlLabel["LabelMSG"].ToString() + "</b>";
                Text += "</td>";
                ControlGen.GenLabel(ListView1, Text);

                ControlGen.GenLabel(ListView1, "<td>");
                // Unlike the single-column layout, varchar is tested before ItemType, so a varchar
                // column always gets the disabled text box, even when its ItemType is ddl, ckb or
                // rdb.
                if (odrControlLabel["ColumnType"].ToString() == "varchar")
                {
                    GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());

                    if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
                    {
                        //点击字段名称，跳转到上传页面
                        ControlGen.GenLabel(ListView1, "<a HREF=GridContentFile.aspx?Tname=" + UrlPart(Request.QueryString["Tname"]) + "&id=" + ContentID + "&ColumnName=" + odrControlLabel["ColumnName"].ToString() + ">");
                        //在text的右边加一个“已有附件的”图片
                        ControlGen.GenStaticIMG(ListView1, "../Icon/drafts.gif", odrControlLabel["ColumnName"].ToString());
                        ControlGen.GenLabel(ListView1, "</A>");
                    }
                }
                else
                {
                    if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
                    {
                        if (odrControlLabel["ItemType"].ToString() == "ddl")
                        {

                            ControlGen.GenDDL(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString());
                        }
                        else if (odrControlLabel["ItemType"].ToString() == "ckb")
                        {
                            ControlGen.GenCKBList(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                        }
                        else if (odrControlLabel["ItemType"].ToString() == "rdb")
                        {
                            ControlGen.GenRDBList(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                        }

                        else
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());
                        }

                    }
                    else
                    {
                        if (odrControlLabel["ItemType"].ToString() == "ddl")
                        {
                            ControlGen.GenDDLDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString());

                        }
                        else if (odrControlLabel["ItemType"].ToString() == "ckb")
                        {
                            ControlGen.GenCKBListDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4);
                        }
                        else if (odrControlLabel["ItemType"].ToString() == "rdb")
                        {
                            ControlGen.GenRDBListDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                        }

                        else
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());
                        }

                    }
                }
                ControlGen.GenLabel(ListView1, "</td>");
                if (i % 2 == 1)
                {
                    ControlGen.GenLabel(ListView1, "</tr>");
                }
                i++;

            }
            odrControlLabel.Close();
            ControlGen.GenLabel(ListView1, "</table>");
        }


        private void GetControlLabel3Column()
        {
            // Three fields per row: <tr> opens at i = 0, 3, 6 and so on, and closes when i + 1 is
            // a multiple of 3. With 5 fields, the rows hold fields 0 to 2 and 3 to 4, and the
            // second row gets no </tr>. The inputs are built exactly as in the two-column layout.
            this.ListView1.Controls.Clear();
            string Sql = "select LabelMSG,ColumnName,ColumnType," +
                            "ItemType,ItemConfigType from GridTable where Tname='" + SqlValue(Request.QueryString["Tname"]) + "'  order by OrderNum";
            OleDbDataReader odrControlLabel = OleDbHelper.ExecuteReader(Db.Conn, Sql);
            int i = 0;
            ControlGen.GenLabel(ListView1, "<table border=1 width=100%>");

            while (odrControlLabel.Read())
            {
                Columns = Columns + "[" + odrControlLabel["ColumnName"].ToString() + "],";
                if (i % 3 == 0)
                {
                    ControlGen.GenLabel(ListView1, "<tr>");
                }

                string Text = "<td valign=center width=15%><b>" + odrControlLabel["LabelMSG"].ToString() + "</b>";
                Text += "</td>";
                ControlGen.GenLabel(ListView1, Text);

                ControlGen.GenLabel(ListView1, "<td>");
                if (odrControlLabel["ColumnType"].ToString() == "varchar")
                {
                    GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());

                    if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
                    {
                        //点击字段名称，跳转到上传页面
                        ControlGen.GenLabel(ListView1, "<a HREF=GridContentFile.aspx?Tname=" + UrlPart(Request.QueryString["Tname"]) + "&id=" + ContentID + "&ColumnName=" + odrControlLabel["ColumnName"].ToString() + ">");
                        //在text的右边加一个“已有附件的”图片
                        ControlGen.GenStaticIMG(ListView1, "../Icon/drafts.gif", odrControlLabel["ColumnName"].ToString());
                        ControlGen.GenLabel(ListView1, "</A>");
                    }
                }
                else
                {
                    if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
                    {
                        if (odrControlLabel["ItemType"].ToString() == "ddl")
                        {

                            ControlGen.GenDDL(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString());
                        }
                        else if (odrControlLabel["ItemType"].ToString() == "ckb")
                        {
                            ControlGen.GenCKBList(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                        }
                        else if (odrControlLabel["ItemType"].ToString() == "rdb")
                        {
                            ControlGen.GenRDBList(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                        }

                        else
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());
                        }

                    }
                    else
                    {
                        if (odrControlLabel["ItemType"].ToString() == "ddl")
                        {
                            ControlGen.GenDDLDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString());

                        }
                        else if (odrControlLabel["ItemType"].ToString() == "ckb")
                        {
                            ControlGen.GenCKBListDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4);
                        }
                        else if (odrControlLabel["ItemType"].ToString() == "rdb")
                        {
                            ControlGen.GenRDBListDefault(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ItemConfigType"].ToString(), 4); ;
                        }

                        else
                        {
                            GenTextBox(ListView1, odrControlLabel["ColumnName"].ToString(), odrControlLabel["ColumnType"].ToString());
                        }

                    }
                }
                ControlGen.GenLabel(ListView1, "</td>");
                if ((i + 1) % 3 == 0)
                {
                    ControlGen.GenLabel(ListView1, "</tr>");
                }
                i++;

            }
            odrControlLabel.Close();
            ControlGen.GenLabel(ListView1, "</table>");
        }


        /// <summary>
        /// The control ID is the column name, which BindEdit and the submit handler use as the SQL
        /// column. The CssClass is the column type, which the submit handler reads to choose how
        /// the value is checked and formatted.
        /// </summary>
        private void GenTextBox(PlaceHolder lv, string name, string type)
        {
            TextBox txt = new TextBox();
            txt.ID = name;
            txt.Width = new Unit("200px");
            txt.CssClass = type;
            // Borderless by default. The submit handler sets a red dotted border when a check
            // fails and resets it to none when the check passes.
            txt.BorderStyle = BorderStyle.None;


            // varchar boxes are disabled. In edit mode the layouts place the upload link beside
            // them.
            if (type == "varchar")
                txt.Enabled = false;

            // ntext columns get a six-row multi-line box.
            if (type == "ntext")
            {
                txt.Rows = 6;
                txt.TextMode = TextBoxMode.MultiLine;
            }
            if (type == "datetime")
            {
                // Clicking a datetime box runs a script that creates a Calendar and shows it for
                // this box.
                txt.Attributes["onclick"] = "new Calendar().show(this)";

            }
            lv.Controls.Add(txt);
        }

        /// <summary>
        /// Adds a disabled 20px ImageButton to the given placeholder, stores id as its SkinID and
        /// tip as its tooltip, and returns the button to the caller.
        /// </summary>
        private ImageButton GenIMG(PlaceHolder ListView1, string id, string url, string tip)
        {
            ImageButton btn = new ImageButton();
            btn.ImageUrl = url;
            btn.Width = new Unit("20px");
            btn.SkinID = id;
            btn.ToolTip = tip;
            btn.Enabled = false;
            ListView1.Controls.Add(btn);

            return btn;
        }

        /// <summary>
        /// Runs after Page_Load has rebuilt the inputs, so posted values are read from the
        /// regenerated controls. The first text box that fails a check stops the save: it gets a
        /// red dotted border and focus, a message is shown, and no SQL runs. Edit mode builds a
        /// single UPDATE; otherwise it builds an INSERT whose values follow the order of Columns.
        /// </summary>
        protected void btnaddGridContent_Click(object sender, EventArgs e)
        {
            string sql = "";
            if (Page.Request.QueryString["mode"] == "edit" && Page.Request.QueryString["id"] != "" && Page.Request.QueryString["id"] != string.Empty)
            {
                // The UPDATE begins with the four period fields, each ending in a comma.
                sql = sql + "update [" + SqlName(Request.QueryString["Tname"]) + "] set ";
                //年月日
                sql += " Syear=";
                if (ddlYear.SelectedValue != "不选")
                { sql = sql + SqlNumber(ddlYear.SelectedValue) + ","; }
                else
                { sql += "0,"; }
                sql += " sSqur=";
                // A chosen value 3 becomes sSqur=3, and the placeholder becomes sSqur=0, which
                // BindDate later maps back to the first item.
                if (ddlSqur.SelectedValue != "不选")
                { sql = sql + SqlNumber(ddlSqur.SelectedValue) + ","; }
                else
                { sql += "0,"; }
                sql += " sMonth=";
                if (ddlMonth.SelectedValue != "不选")
                { sql = sql + SqlNumber(ddlMonth.SelectedValue) + ","; }
                else
                { sql += "0,"; }
                sql += " sDay=";
                if (ddlDay.SelectedValue != "不选")
                { sql = sql + SqlNumber(ddlDay.SelectedValue) + ","; }
                else
                { sql += "0,"; }
                // Each saved control adds [ID]=value followed by a comma. The system fields
                // appended after the loop therefore start without a leading comma.
                for (int i = 0; i < this.ListView1.Controls.Count; i++)
                {

                    if ((this.ListView1.Controls[i].GetType()) == typeof(TextBox))
                    {
                        string ControlName = ((TextBox)this.ListView1.Controls[i]).ID;
                        // A validation rule from GridTable, if the column has one, is checked
                        // before the type check.
                        string Validate = GetValidate(ControlName);

                        if (Validate != "")
                        {
                            // PassValidate returns a non-empty message on failure and is called
                            // again to get the text to show, so a failing rule runs twice.
                            if (PassValidate(Validate, ControlName) != "")
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(PassValidate(Validate, ControlName));
                                return;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                        }

                        // int requires IsInt, while decimal, real and money require IsNumber. Each
                        // is written unquoted through SqlNumber, and an empty box is stored as 0.
                        if (((TextBox)this.ListView1.Controls[i]).CssClass == "int")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsInt(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]=" + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0") + ",";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                // Returning here leaves the partly built SQL unused, so no field
                                // is saved.
                                Script.Show(Langs.GetLang("mustInt", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "decimal")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsNumber(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]=" + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0") + ",";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "real")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsNumber(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]=" + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0") + ",";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "money")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsNumber(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]=" + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0") + ",";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "datetime")
                        {
                            // datetime values are quoted. An empty box is stored as 1900-1-1
                            // instead of an empty string.
                            if (CrmWinLib.Validates.PageValidate.IsDate(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]='" + SqlValue(((TextBox)this.ListView1.Controls[i]).Text != "" ? ((TextBox)this.ListView1.Controls[i]).Text : "1900-1-1") + "',";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDate", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "float")
                        {
                            // float columns ignore what was typed: the value is computed from the
                            // column's GridTable Expression by CalcExp.ExeCalc against this page,
                            // then written unquoted.
                            float sum = Convert.ToSingle(InfoPath.Utils.CalcExp.ExeCalc(GetExp(((TextBox)this.ListView1.Controls[i]).ID), this.Page));
                            // The number check applies to the computed value's text, not to the
                            // box contents.
                            if (CrmWinLib.Validates.PageValidate.IsNumber(sum.ToString()))
                            {
                                sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]=" + sum + ",";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else
                        {
                            // Any other column type is written as a quoted, quote-escaped string.
                            sql = sql + "[" + ((TextBox)this.ListView1.Controls[i]).ID + "]='" + SqlValue(((TextBox)this.ListView1.Controls[i]).Text) + "',";
                        }
                    }

                    else if ((this.ListView1.Controls[i].GetType()) == typeof(DropDownList))
                    {
                        // Drop-downs and radio lists store SelectedValue. A CheckBoxList stores
                        // its ticked values joined by commas.
                        sql = sql + "[" + ((DropDownList)this.ListView1.Controls[i]).ID + "]='" + SqlValue(((DropDownList)this.ListView1.Controls[i]).SelectedValue) + "',";
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(CheckBoxList))
                    {
                        sql = sql + "[" + ((CheckBoxList)this.ListView1.Controls[i]).ID + "]='" + SqlValue(CheckedValues((CheckBoxList)this.ListView1.Controls[i])) + "',";
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(RadioButtonList))
                    {
                        sql = sql + "[" + ((RadioButtonList)this.ListView1.Controls[i]).ID + "]='" + SqlValue(((RadioButtonList)this.ListView1.Controls[i]).SelectedValue) + "',";
                    }
                }
                // ApplicationID is the part of Session["App"] before the first $, so A1$x gives
                // A1. A value without $ makes Substring throw ArgumentOutOfRangeException.
                sql = sql + "ApplicationID='" + Session["App"].ToString().Substring(0, Session["App"].ToString().IndexOf('$')) + "'";
                // Owner fields are rewritten from the current session on every update, so the row
                // takes the editor's corporation, branch, department and user.
                sql = sql + ",CorporationID='" + Session["CorpID"].ToString() + "'";
                sql = sql + ",BranchID='" + Session["BranchID"].ToString() + "'";
                sql = sql + ",DeptID='" + Session["DeptID"].ToString() + "'";
                // UserID ends with a comma because IsPublic is appended next without one.
                sql = sql + ",UserID='" + Session["Name"].ToString() + "',";
                //是否公开
                sql = sql + " IsPublic='" + (this.IsPublic.Checked ? "Y" : "N") + "'";
                // In edit mode ContentID is the id query value, so the UPDATE targets the record
                // the page was opened for.
                sql = sql + " where id='" + SqlValue(ContentID) + "'";

                // Success means exactly one affected row. Then the full SQL is logged, the opener
                // is refreshed and the page reloads in edit mode. Any other count shows nothing.
                if (OleDbHelper.ExecuteNonQuery(Db.Conn, sql) == 1)
                {
                    LogDB.SqlLog(Request.QueryString["id"], sql, "修改", Request.QueryString["Tname"], Session["Name"].ToString());
                    Script.Show(Langs.GetLang("OK", dict) + Langs.GetLang("Edit", dict));
                    Script.RefreshOpener();
                    // Tname is URL-encoded through UrlPart, and ContentID is appended as it is.
                    Script.JavaScriptLocationHref("GridContentAdd.aspx?mode=edit&Tname=" + UrlPart(Request.QueryString["Tname"]) + "&id=" + ContentID);
                }
            }
            else
            {
                // Columns already ends with a comma, so the fixed columns follow directly, and the
                // VALUES list opens with ContentID for the leading ID column. Columns "ID,[A],"
                // gives (ID,[A],Syear,sSqur,sMonth,sDay,ApplicationID,...,IsPublic).
                sql = "insert into  [" + SqlName(Request.QueryString["Tname"]) + "](" + Columns + "Syear,sSqur,sMonth,sDay,ApplicationID,CorporationID,BranchID,DeptID,UserID,IsPublic)  values ('" + ContentID + "'";
                // Sub-table inserts add MasterID before IsPublic. Its value is appended near the
                // end only under the same isSubTable test.
                if (Request.QueryString["isSubTable"] != null)
                {
                    sql = "insert into  [" + SqlName(Request.QueryString["Tname"]) + "](" + Columns + "Syear,sSqur,sMonth,sDay,ApplicationID,CorporationID,BranchID,DeptID,UserID,MasterID,IsPublic)  values ('" + ContentID + "'";
                }

                // Each value is prefixed with a comma and added in ListView1 order, which must
                // match the order of Columns. A failed check returns before any SQL runs.
                for (int i = 0; i < this.ListView1.Controls.Count; i++)
                {

                    if ((this.ListView1.Controls[i].GetType()) == typeof(TextBox))
                    {
                        string ControlName = ((TextBox)this.ListView1.Controls[i]).ID;
                        string Validate = GetValidate(ControlName);
                        if (Validate != "")
                        {
                            if (PassValidate(Validate, ControlName) != "")
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(PassValidate(Validate, ControlName));
                                return;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                        }

                        if (((TextBox)this.ListView1.Controls[i]).CssClass == "int")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsInt(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                // Insert values use the same formatting as the update: numbers go
                                // unquoted through SqlNumber, and an empty box becomes 0.
                                sql = sql + "," + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0");
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustInt", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "decimal")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsNumber(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "," + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0");
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "real")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsNumber(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "," + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0");
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "money")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsNumber(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                sql = sql + "," + (((TextBox)this.ListView1.Controls[i]).Text != "" ? SqlNumber(((TextBox)this.ListView1.Controls[i]).Text) : "0");
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "datetime")
                        {
                            if (CrmWinLib.Validates.PageValidate.IsDate(((TextBox)this.ListView1.Controls[i]).Text))
                            {
                                // As in the update, an empty datetime is stored as 1900-1-1.
                                sql = sql + ",'" + SqlValue(((TextBox)this.ListView1.Controls[i]).Text != "" ? ((TextBox)this.ListView1.Controls[i]).Text : "1900-1-1") + "'";
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDate", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else if (((TextBox)this.ListView1.Controls[i]).CssClass == "float")
                        {
                            float sum = Convert.ToSingle(InfoPath.Utils.CalcExp.ExeCalc(GetExp(((TextBox)this.ListView1.Controls[i]).ID), this.Page));
                            if (CrmWinLib.Validates.PageValidate.IsNumber(sum.ToString()))
                            {
                                // The computed float value is appended unquoted, just as in the
                                // update.
                                sql = sql + "," + sum;
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                ((TextBox)this.ListView1.Controls[i]).BorderStyle = BorderStyle.Dotted;
                                ((TextBox)this.ListView1.Controls[i]).BorderColor = System.Drawing.Color.Red;
                                ((TextBox)this.ListView1.Controls[i]).Focus();
                                Script.Show(Langs.GetLang("mustDec", (Dictionary<string, string>)Session["Langs"]));
                                return;
                            }
                        }
                        else
                        {
                            // Other text types are quoted and quote-escaped.
                            sql = sql + ",'" + SqlValue(((TextBox)this.ListView1.Controls[i]).Text) + "'";
                        }
                    }

                    else if ((this.ListView1.Controls[i].GetType()) == typeof(DropDownList))
                    {
                        // List values follow the same rules as in the update, including the
                        // comma-joined CheckBoxList format.
                        sql = sql + ",'" + SqlValue(((DropDownList)this.ListView1.Controls[i]).SelectedValue) + "'";
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(CheckBoxList))
                    {
                        sql = sql + ",'" + SqlValue(CheckedValues((CheckBoxList)this.ListView1.Controls[i])) + "'";
                    }
                    else if ((this.ListView1.Controls[i].GetType()) == typeof(RadioButtonList))
                    {
                        sql = sql + ",'" + SqlValue(((RadioButtonList)this.ListView1.Controls[i]).SelectedValue) + "'";
                    }
                }
                //年月日
                if (ddlYear.SelectedValue != "不选")
                { sql = sql + "," + SqlNumber(ddlYear.SelectedValue); }
                else { sql += ",0"; }
                // The period values come after all field values, in the column-list order Syear,
                // sSqur, sMonth, sDay, with 0 for a placeholder choice.
                if (ddlSqur.SelectedValue != "不选")
                { sql = sql + "," + SqlNumber(ddlSqur.SelectedValue); }
                else { sql += ",0"; }
                if (ddlMonth.SelectedValue != "不选")
                { sql = sql + "," + SqlNumber(ddlMonth.SelectedValue); }
                else { sql += ",0"; }
                if (ddlDay.SelectedValue != "不选")
                { sql = sql + "," + SqlNumber(ddlDay.SelectedValue); }
                else { sql += ",0"; }

                // System values follow in the column order ApplicationID, CorporationID, BranchID,
                // DeptID, UserID, using the same $ split as the update.
                sql = sql + ",'" + Session["App"].ToString().Substring(0, Session["App"].ToString().IndexOf('$')) + "'";
                sql = sql + ",'" + Session["CorpID"].ToString() + "'";
                sql = sql + ",'" + Session["BranchID"].ToString() + "'";
                sql = sql + ",'" + Session["DeptID"].ToString() + "'";
                sql = sql + ",'" + Session["Name"].ToString() + "'";
                if (Request.QueryString["isSubTable"] != null)
                {
                    // MasterID comes from the query string, quote-escaped.
                    sql = sql + ",'" + SqlValue(Request.QueryString["MasterID"]) + "'";
                }
                //是否公开
                sql = sql + ",'" + (this.IsPublic.Checked ? "Y" : "N") + "'";

                // Closes the VALUES list.
                sql += ");";

                // Only a one-row result is logged and reported. The workflow start and redirect
                // below run whatever the count.
                if (OleDbHelper.ExecuteNonQuery(Db.Conn, sql) == 1)
                {
                    // Logged under ContentID, the new record's Guid.
                    LogDB.SqlLog(ContentID, sql, "添加", Request.QueryString["Tname"], Session["Name"].ToString());
                    Script.Show(Langs.GetLang("OK", dict) + Langs.GetLang("Add", dict));

                }
                //工作流启动
                if (Page.Request.QueryString["wfid"] != null)
                {
                    // With a wfid query value, a workflow instance is created for the new
                    // ContentID under the current user.
                    Entity.WF wf = new InfoPath.Entity.WF();
                    wf.NewWFInstance(Page.Request.QueryString["wfid"], ContentID, Session["Name"].ToString());
                }
                Script.RefreshOpener();
                // Reloading in edit mode with the new id shows the saved record, which BindEdit
                // then fills back in.
                Script.JavaScriptLocationHref("GridContentAdd.aspx?mode=edit&Tname=" + UrlPart(Request.QueryString["Tname"]) + "&id=" + ContentID);

            }
        }

        /// <summary>
        /// The rule text is split on semicolons into type name, argument and message, for example
        /// MatchRegex;^\d+$;digits only. Fewer than three parts throws IndexOutOfRangeException.
        /// </summary>
        private string PassValidate(string strValidate, string controlName)
        {
            string[] strarrValidate = strValidate.Split(';');
            // The box is found by ID on the page and its text is checked by ValiExp.DoValidate.
            // The message gets a fixed caption in front, and an empty result means the check
            // passed.
            return InfoPath.Utils.ValiExp.DoValidate(SwitchVT(strarrValidate[0]), (this.Page.FindControl(controlName) as TextBox).Text, strarrValidate[1], "昕友验证错误提示:" + strarrValidate[2]);
        }

        /// <summary>
        /// Maps rule names, case-sensitively, to validation types. Comparisons are written as
        /// symbols such as &lt;= or !=, and any unknown name maps to Nothing.
        /// </summary>
        private InfoPath.Utils.ValiDateType SwitchVT(string p)
        {
            switch (p)
            {
                case "NotEmpty":
                    return InfoPath.Utils.ValiDateType.NotEmpty;
                case "IsNumeric":
                    return InfoPath.Utils.ValiDateType.IsNumeric;
                case "IsDateTime":
                    return InfoPath.Utils.ValiDateType.IsDateTime;
                case "IsEmail":
                    return InfoPath.Utils.ValiDateType.IsEmail;
                case "IsURL":
                    return InfoPath.Utils.ValiDateType.IsURL;
                case "IsMobile":
                    return InfoPath.Utils.ValiDateType.IsMobile;
                case "IsPostNum":
                    return InfoPath.Utils.ValiDateType.IsPostNum;
                case "CheckIDCard":
                    return InfoPath.Utils.ValiDateType.CheckIDCard;
                case "=":
                    return InfoPath.Utils.ValiDateType.isEquals;
                case "!=":
                    return InfoPath.Utils.ValiDateType.NotEquals;
                case "<":
                    return InfoPath.Utils.ValiDateType.LessThan;
                case "<=":
                    return InfoPath.Utils.ValiDateType.LessEqualThan;
                case ">":
                    return InfoPath.Utils.ValiDateType.MoreThan;
                case ">=":
                    return InfoPath.Utils.ValiDateType.MoreEqualThan;
                case "Contain":
                    return InfoPath.Utils.ValiDateType.Contain;
                case "StartsWith":
                    return InfoPath.Utils.ValiDateType.StartsWith;
                case "EndsWith":
                    return InfoPath.Utils.ValiDateType.EndsWith;
                case "MatchRegex":
                    return InfoPath.Utils.ValiDateType.MatchRegex;
                case "NotMatchRegex":
                    return InfoPath.Utils.ValiDateType.NotMatchRegex;
                default:
                    return InfoPath.Utils.ValiDateType.Nothing;


            }
        }



        private string GetExp(string id)
        {
            // Both the table name and the column name (the control ID passed in) are quote-escaped
            // inside the literals.
            string sql = "select [Expression] from [GridTable] where [tname]='" + SqlValue(Request.QueryString["Tname"]) + "' and columnname='" + SqlValue(id) + "'";
            object query;

            try
            {
                // No row gives an empty string. A database error is logged with the SQL and
                // returns null.
                query = OleDbHelper.ExecuteScalar(Db.Conn, sql);
                if (query == null)
                {
                    return "";
                }
                return query.ToString();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(sql + "----" + ex.ToString(), "Exception", this.GetType().ToString(), "");
                return null;
            }
        }

        private string GetValidate(string id)
        {

            // Same lookup as GetExp, but for the Validate rule. The submit handler treats an empty
            // result as no rule.
            string sql = "select [Validate] from [GridTable] where [tname]='" + SqlValue(Request.QueryString["Tname"]) + "' and columnname='" + SqlValue(id) + "'";
            object query;

            try
            {
                query = OleDbHelper.ExecuteScalar(Db.Conn, sql);
                if (query == null)
                {
                    return "";
                }
                return query.ToString();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(sql + "----" + ex.ToString(), "Exception", this.GetType().ToString(), "");
                return null;
            }
        }

        //工作流完成
        private void WfFinish()
        {
            // Looks for a workflow instance of this record whose State equals the fixed status
            // text. A non-empty WorkFlowID hides the submit button, and the query runs twice: once
            // for the null test and once for the value.
            string sql = "select WorkFlowID from WorkFlowInstance where State='存档' and ContentID='" + SqlValue(ContentID) + "'";
            if (OleDbHelper.ExecuteScalar(Db.Conn, sql) != null)
                if (OleDbHelper.ExecuteScalar(Db.Conn, sql).ToString() != "")
                {
                    btnSubmit.Visible = false;
                }
        }
        protected void btnBack_Click(object sender, EventArgs e)
        {

            // Goes back to GridContent.aspx for the same Tname.
            Response.Redirect("GridContent.aspx?Tname=" + Request.QueryString["Tname"]);
        }
        protected void btnViewOneColumn_Click(object sender, EventArgs e)
        {
            // Rebuilds the current query string with any &ViewColumn pair removed and the new
            // choice appended. For example, mode=edit&id=7&ViewColumn=Two becomes
            // mode=edit&id=7&ViewColumn=One, and Page_Load picks the layout from it.
            string lPara = "?" + RePLC(Request.ServerVariables["QUERY_STRING"]) + "&ViewColumn=" + "One";
            Response.Redirect(Request.ServerVariables["URL"] + lPara);

        }
        protected void btnViewTwoColumn_Click(object sender, EventArgs e)
        {
            string lPara = "?" + RePLC(Request.ServerVariables["QUERY_STRING"]) + "&ViewColumn=" + "Two";
            // Same as the one-column button, but selects Two.
            Response.Redirect(Request.ServerVariables["URL"] + lPara);

        }

        protected void btnViewThreeColumn_Click(object sender, EventArgs e)
        {
            // Same again, selecting Three.
            string lPara = "?" + RePLC(Request.ServerVariables["QUERY_STRING"]) + "&ViewColumn=" + "Three";
            Response.Redirect(Request.ServerVariables["URL"] + lPara);

        }
        
        private string RePLC(string s)
        {
            // Removes only the &-prefixed ViewColumn pairs for One, Two and Three. A pair at the
            // very start of the query string has no & and is kept.
            return s.Replace("&ViewColumn=" + "One", "").Replace("&ViewColumn=" + "Two", "").Replace("&ViewColumn=" + "Three", "");
        }

        protected void btnDel_Click(object sender, EventArgs e)
        {
            // Page_Load has already set btnDel.Enabled for this request from the mode and role, so
            // this test repeats that decision on the server before deleting.
            if (!btnDel.Enabled)
                return;
            // Deletes the row by ContentID. The message and opener refresh follow without checking
            // how many rows were affected.
            string sql = "delete from [" + SqlName(Request.QueryString["Tname"]) + "] where id='" + SqlValue(ContentID) + "'";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);
            Script.Show("已成功删除。");
            Script.RefreshOpener();
        }

        protected void btnHistory_Click(object sender, EventArgs e)
        {

            // Opens the change log for this table and record only when Tname is present.
            if (Request.QueryString["Tname"] != null)
                Response.Redirect("../TalbeTra/UserLog.aspx?Module=" + Request.QueryString["Tname"] + "&id=" + ContentID);

        }

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the contents of plPrint through PrintHelper.
            PrintHelper.PrintWebControl(plPrint);
        }
    }
}
