using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using InfoPath.DataGridTemplete;
using InfoPath.Entity;
using InfoPath.SubTable;
using InfoPath.WorkFlow;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>
    /// Grid tables (design, columns, Excel templates) and their records with workflow (issues 9 and 10).
    /// Pages are the compiled markup (controls, columns and list items as the .aspx/.ascx declare them);
    /// handlers are called directly, behind the Css licence check.
    /// </summary>
    public class GridTests
    {
        [Fact] public void DefineGridTable() { SiteHost.Instance.Run(typeof(GridTests), nameof(DefineGridTableBody)); }
        [Fact] public void AddColumnToGridTable() { SiteHost.Instance.Run(typeof(GridTests), nameof(AddColumnBody)); }
        [Fact] public void ListAndDeleteColumns() { SiteHost.Instance.Run(typeof(GridTests), nameof(ListAndDeleteBody)); }
        [Fact] public void ExcelTemplateRowKeysAndCalColumns() { SiteHost.Instance.Run(typeof(GridTests), nameof(TemplateBody)); }
        [Fact] public void RecordWithCalcAndLookupAddedEditedListed() { SiteHost.Instance.Run(typeof(GridTests), nameof(RecordBody)); }
        [Fact] public void ValidationRefusesBadInput() { SiteHost.Instance.Run(typeof(GridTests), nameof(ValidationBody)); }
        [Fact] public void SubTableRowUnderMaster() { SiteHost.Instance.Run(typeof(GridTests), nameof(SubTableBody)); }
        [Fact] public void ColumnFileUploaded() { SiteHost.Instance.Run(typeof(GridTests), nameof(UploadBody)); }
        [Fact] public void WorkflowStartedApprovedRejected() { SiteHost.Instance.Run(typeof(GridTests), nameof(WorkflowBody)); }

        // ---- harness: a page built from its markup, with the session of SiteHost.AdminSession ----

        class Worker : SimpleWorkerRequest
        {
            readonly byte[] body; readonly string type, path;
            public Worker(string page, string query, byte[] body, string type) : base(page, query, new StringWriter()) { this.body = body; this.type = type; path = "/" + page; }
            // Mono's SimpleWorkerRequest takes "Dir/Page.aspx" as page "Dir" plus path info "/Page.aspx"
            public override string GetFilePath() { return path; }
            public override string GetUriPath() { return path; }
            public override string GetPathInfo() { return ""; }
            public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                if (body != null && index == HeaderContentType) return type;
                if (body != null && index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public readonly StringBuilder Sent = new StringBuilder();
            public override void SendResponseFromMemory(byte[] data, int length) { Sent.Append(Encoding.UTF8.GetString(data, 0, length)); }
            public override bool IsEntireEntityBodyIsPreloaded() { return body != null; }
        }

        static Worker last;

        static Page Markup(string path, string query, IDictionary session = null, byte[] post = null, string postType = null)
        {
            HttpContext context = new HttpContext(last = new Worker(path, query ?? "", post, postType));
            var container = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, container);
            foreach (DictionaryEntry e in session ?? SiteHost.AdminSession()) context.Session[(string)e.Key] = e.Value;
            HttpContext.Current = context;
            Page page = (Page)BuildManager.CreateInstanceFromVirtualPath("~/" + path, typeof(Page));
            context.Handler = page;
            foreach (string name in new[] { "_context", "_request", "_response" })
            {
                FieldInfo f = typeof(Page).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) f.SetValue(page, name == "_context" ? (object)context : name == "_request" ? (object)context.Request : context.Response);
            }
            page.GetType().GetMethod("FrameworkInitialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
            // as the request would: the form registers itself (Control.Focus needs it), a POST is a postback
            var form = page.Controls.OfType<System.Web.UI.HtmlControls.HtmlForm>().FirstOrDefault();
            if (form != null) typeof(Page).GetMethod("RegisterForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { form });
            typeof(Page).GetField("isPostBack", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, post != null);
            return page;
        }

        static T F<T>(object owner, string name) { return SiteHost.Field<T>(owner, name); }
        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }
        static int Count(string sql) { return Convert.ToInt32(Scalar(sql)); }
        static string NewName() { return "G" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>A grid table under master, defined through AdminSubAdd on GridTableList.</summary>
        static string DefineTable(string master)
        {
            string tb = NewName();
            Page page = Markup("DataGridTemplete/GridTableList.aspx", "Tname=" + master);
            var add = F<AdminSubAdd>(page, "AdminSubAdd1");
            F<TextBox>(add, "tbxSubDetail").Text = tb;
            F<TextBox>(add, "tbxSubDescrip").Text = "测试表" + tb;
            SiteHost.Call(add, "btnSubAdd_Click");
            Assert.EndsWith("/GridTableList.aspx?Tname=" + master, page.Response.RedirectLocation);
            return tb;
        }

        static int AddColumn(string tb, string name, string type, string size, string label, string validate = "", string expression = "", int order = 1)
        {
            var c = new GridTable("", name) { Tname = tb, ColumnType = type, ColumnSize = size, LabelMSG = label, IsNull = "Y", IsHide = "N", IsLookup = "N",
                ItemType = "", ItemConfigType = "", BindTable = "", TextColumn = "", ValueColumn = "", Validate = validate, ValiValue = "", Expression = expression, Width = 60, OrderNum = order };
            return c.Add();
        }

        static void DefineGridTableBody()
        {
            string master = NewName();
            string tb = DefineTable(master);
            Assert.Equal(1, Count("select count(*) from AD_TreeItem where ename='" + tb + "' and tname='" + master + "' and ctype=99 and name='测试表" + tb + "'"));
            DataTable t = OleDbHelper.ExecuteDataset(Db.Conn, "select * from [" + tb + "]").Tables[0];
            Assert.Equal("ID,ApplicationID,CorporationID,BranchID,DeptID,UserID,CreateDate,IsPublic,TBQ_S,TBQ_Z,sYear,sMonth,sSqur,sWeek,sDay,MasterID",
                string.Join(",", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into [" + tb + "] (ID) values ('x')");
            Assert.Equal("Y", Scalar("select IsPublic from [" + tb + "]"));

            // an empty name or description is refused: no menu item, no redirect
            Page page = Markup("DataGridTemplete/GridTableList.aspx", "Tname=" + master);
            var add = F<AdminSubAdd>(page, "AdminSubAdd1");
            F<TextBox>(add, "tbxSubDescrip").Text = "无名";
            SiteHost.Call(add, "btnSubAdd_Click");
            Assert.Null(page.Response.RedirectLocation);
            Assert.Equal(0, Count("select count(*) from AD_TreeItem where name='无名'"));
        }

        static void AddColumnBody()
        {
            string tb = DefineTable(NewName());
            Assert.Equal(1, AddColumn(tb, "qty", "int", "", "数量"));           // the INSERT counts; the ALTER adds the column
            Assert.True(AddColumn(tb, "title", "nvarchar", "50", "标题") > 0);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into [" + tb + "] (ID,qty,title) values ('a',3,'甲')");
            Assert.Equal(3, Count("select qty from [" + tb + "]"));

            string id = Scalar("select ID from GridTable where Tname='" + tb + "' and ColumnName='title'").ToString();
            var col = new GridTable(id);
            Assert.Equal("标题", col.LabelMSG);
            col.LabelMSG = "题目";
            Assert.Equal(1, col.Edit());
            Assert.Equal("题目", new GridTable(id).LabelMSG);

            // refused: a type with other characters, an empty label; neither statement runs
            Assert.Equal(0, AddColumn(tb, "bad", "int;drop", "", "坏"));
            Assert.Equal(0, AddColumn(tb, "nolabel", "int", "", ""));
            Assert.Equal(2, Count("select count(*) from GridTable where Tname='" + tb + "'"));
        }

        static void ListAndDeleteBody()
        {
            string tb = DefineTable(NewName());
            AddColumn(tb, "a1", "int", "", "甲", order: 1);
            AddColumn(tb, "a2", "int", "", "乙", order: 2);
            Page page = Markup("DataGridTemplete/GridTableList.aspx", "Tname=" + tb);
            SiteHost.Call(page, "Page_Load");
            var grid = F<GridView>(page, "GridView1");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("甲", grid.Rows[0].Cells[1].Text);
            Assert.False(F<AdminSubAdd>(page, "AdminSubAdd1").Visible);

            ((CheckBox)grid.Rows[0].FindControl("CKB")).Checked = true;
            SiteHost.Call(page, "btnDelAll_Click");
            Assert.Equal("a2", Scalar("select ColumnName from GridTable where Tname='" + tb + "'"));

            // not an administrator: back to the desktop
            var session = SiteHost.AdminSession();
            var emp = new Employee(); emp.IsAdmin = false; session["Employee"] = emp;
            Page other = Markup("DataGridTemplete/GridTableList.aspx", "Tname=" + tb, session);
            SiteHost.Call(other, "Page_Load");
            Assert.EndsWith("/Inside/Home.aspx", other.Response.RedirectLocation);
        }

        static void TemplateBody()
        {
            string tb = DefineTable(NewName());
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into GridTable_Templete (Tname) values ('" + tb + "')");
            string temp = Scalar("select TempID from GridTable_Templete where Tname='" + tb + "'").ToString();

            Page list = Markup("DataGridTemplete/GridTableList.aspx", "Tname=" + tb);
            var templates = F<ListTemplete>(list, "ListTemplete1");
            SiteHost.Call(templates, "Page_Load");
            Assert.Equal(temp, F<GridView>(templates, "GridViewExcelTemp").DataKeys[0].Value.ToString());

            foreach (var key in new[] { new[] { "合计", "2" }, new[] { "小计", "1" }, new[] { "坏", "x" } })
            {
                Page p = Markup("DataGridTemplete/EXTemplete.aspx", "TempID=" + temp);
                var add = F<AddTemplete_RowKeys>(p, "AddTemplete_RowKeys1");
                F<TextBox>(add, "tbxRowKeysName").Text = key[0];
                F<TextBox>(add, "tbxRowKeysOrd").Text = key[1];
                SiteHost.Call(add, "btnRowKeysAdd_Click");
                Assert.Equal(key[1] == "x", p.Response.RedirectLocation == null);
            }
            foreach (string cal in new[] { "total", "" })
            {
                Page p = Markup("DataGridTemplete/EXTemplete.aspx", "TempID=" + temp);
                var add = F<AddTemplete_CalColumns>(p, "AddTemplete_CalColumns1");
                F<TextBox>(add, "tbxCalColumnsName").Text = cal;
                SiteHost.Call(add, "btnCalColumnsAdd_Click");
            }

            Page page = Markup("DataGridTemplete/EXTemplete.aspx", "TempID=" + temp);
            var keys = F<ListTemplete_RowKeys>(page, "ListTemplete_RowKeys1");
            SiteHost.Call(keys, "Page_Load");
            var keyGrid = F<GridView>(keys, "GridViewRowKeys");
            Assert.Equal(new[] { "小计", "合计" }, keyGrid.Rows.Cast<GridViewRow>().Select(r => r.Cells[0].Text));   // in Ord order
            var cals = F<ListTemplete_CalColumns>(page, "ListTemplete_CalColumns1");
            SiteHost.Call(cals, "Page_Load");
            Assert.Equal(new[] { "total" }, F<GridView>(cals, "GridViewCalColumns").Rows.Cast<GridViewRow>().Select(r => r.Cells[0].Text));

            ((CheckBox)keyGrid.Rows[0].FindControl("CKB")).Checked = true;
            SiteHost.Call(keys, "btnRowKeysDelAll_Click");
            Assert.Equal("合计", Scalar("select rowKey from GridTable_Templete_RowKeys where Temp_ID='" + temp + "'"));
        }
    

        /// <summary>A grid table with a role level, columns title (not empty), qty, price, total = [qty]*[price], corp (lookup).</summary>
        static string RecordTable(int level)
        {
            string tb = DefineTable(NewName());
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into AD_RoleLists (RoleID,TableID,AccessLevel) select 'Management',id," + level + " from AD_TreeItem where ename='" + tb + "'");
            AddColumn(tb, "title", "nvarchar", "50", "标题", "NotEmpty;;标题不能为空", order: 1);
            AddColumn(tb, "qty", "int", "", "数量", order: 2);
            AddColumn(tb, "price", "decimal", "18,2", "单价", order: 3);
            AddColumn(tb, "total", "float", "", "金额", expression: "[qty]*[price]", order: 4);
            AddColumn(tb, "corp", "nvarchar", "50", "公司", order: 5);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "update GridTable set ItemType='DAT',IsLookup='Y',BindTable='AD_Corporation',ValueColumn='CorporationName' where Tname='" + tb + "' and ColumnName='corp'");
            return tb;
        }

        /// <summary>Fills the generated form of GridContentAdd and submits it; returns the record's ID.</summary>
        static string Submit(string query, params string[] values)
        {
            Page page = Markup("DataGridTemplete/GridContentAdd.aspx", query);
            SiteHost.Call(page, "Page_Load");
            for (int i = 0; i < values.Length; i += 2) ((TextBox)page.FindControl(values[i])).Text = values[i + 1];
            SiteHost.Call(page, "btnaddGridContent_Click");
            return F<string>(page, "ContentID");
        }

        static void RecordBody()
        {
            string tb = RecordTable(8);
            string id = Submit("mode=add&Tname=" + tb, "title", "甲", "qty", "3", "price", "2.5", "corp", "总公司");
            Assert.Equal("甲|3|2.50|7.5|总公司|admin|HQ", string.Join("|", OleDbHelper.ExecuteDataset(Db.Conn,
                "select title,qty,price,total,corp,UserID,CorporationID from [" + tb + "] where ID='" + id + "'").Tables[0].Rows[0].ItemArray));

            // edit: the form is filled from the record, the calculated column follows
            Page edit = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=edit&Tname=" + tb + "&id=" + id);
            SiteHost.Call(edit, "Page_Load");
            Assert.Equal("3", ((TextBox)edit.FindControl("qty")).Text);
            Assert.True(F<Button>(edit, "btnSubmit").Enabled);
            ((TextBox)edit.FindControl("qty")).Text = "4";
            SiteHost.Call(edit, "btnaddGridContent_Click");
            Assert.Equal(10.0, Convert.ToDouble(Scalar("select total from [" + tb + "] where ID='" + id + "'")));
            Assert.Equal(3, Count("select count(*) from Log_LogSQL where Id='" + id + "' and Module='" + tb + "'"));   // 添加, 查看, 修改

            // a checkbox-list column keeps every ticked value, on add and on edit
            string ctb = RecordTable(8), ctype = NewName();
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Wsdn_TalbeTra_ConfigType (Wsdn_TalbeTra_Ctype) values ('" + ctype + "')");
            object typeId = Scalar("select Wsdn_TalbeTra_Id from Wsdn_TalbeTra_ConfigType where Wsdn_TalbeTra_Ctype='" + ctype + "'");   // items name their type by its id
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Wsdn_TalbeTra_Config (Wsdn_TalbeTra_Name,Wsdn_TalbeTra_Ctype) values ('红','" + typeId + "'),('绿','" + typeId + "'),('蓝','" + typeId + "')");
            AddColumn(ctb, "colors", "nvarchar", "50", "颜色", order: 6);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "update GridTable set ItemType='ckb',ItemConfigType='" + ctype + "' where Tname='" + ctb + "' and ColumnName='colors'");
            Page ckb = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=" + ctb);
            SiteHost.Call(ckb, "Page_Load");
            ((TextBox)ckb.FindControl("title")).Text = "乙"; ((TextBox)ckb.FindControl("qty")).Text = "1"; ((TextBox)ckb.FindControl("price")).Text = "1";
            foreach (ListItem item in ((CheckBoxList)ckb.FindControl("colors")).Items) item.Selected = item.Value == "红" || item.Value == "蓝";
            SiteHost.Call(ckb, "btnaddGridContent_Click");
            string ckbId = F<string>(ckb, "ContentID");
            Assert.Equal("红,蓝", Scalar("select colors from [" + ctb + "] where ID='" + ckbId + "'"));
            ckb = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=edit&Tname=" + ctb + "&id=" + ckbId);
            SiteHost.Call(ckb, "Page_Load");
            Assert.Equal(new[] { "红", "蓝" }, ((CheckBoxList)ckb.FindControl("colors")).Items.Cast<ListItem>().Where(i => i.Selected).Select(i => i.Value));
            ((CheckBoxList)ckb.FindControl("colors")).Items.FindByValue("绿").Selected = true;
            SiteHost.Call(ckb, "btnaddGridContent_Click");
            Assert.Equal("红,绿,蓝", Scalar("select colors from [" + ctb + "] where ID='" + ckbId + "'"));

            // the lookup: SFDataSource answers the typed text from the column's BindTable
            var session = SiteHost.AdminSession();
            session["lookuptable"] = tb;
            Page lookup = Markup("WebTools/SFDataSource.aspx", "q=" + HttpUtility.UrlEncode("总") + "&type=corp", session);
            SiteHost.Call(lookup, "Page_Load");
            lookup.Response.Flush();
            Assert.Equal("new Array(new Array(\"总公司\" ),new Array(\" \" ));", last.Sent.ToString());

            // a company column lists the companies, also for a user whose company is not among them
            OleDbHelper.ExecuteNonQuery(Db.Conn, "update GridTable set ItemType='COP' where Tname='" + tb + "' and ColumnName='corp'");
            var outside = SiteHost.AdminSession();
            outside["CorpID"] = "NONE";
            Page form = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=add&Tname=" + tb, outside);
            SiteHost.Call(form, "Page_Load");
            Assert.Contains(((DropDownList)form.FindControl("corp")).Items.Cast<ListItem>(), i => i.Value == "HQ");

            // the list: the record, with its edit link and the add button (level 8)
            Page list = Markup("DataGridTemplete/GridContent.aspx", "Tname=" + tb);
            SiteHost.Call(list, "Page_Load");
            var grid = F<GridView>(list, "GridView1");
            Assert.Single(grid.Rows);
            Assert.Equal("GridContentAdd.aspx?mode=edit&Tname=" + tb + "&id=" + id, ((HyperLink)grid.Rows[0].Cells[0].Controls[0]).NavigateUrl);
            Assert.True(F<Button>(list, "btnAdd").Visible);
            SiteHost.Call(list, "btnAdd_Click");
            Assert.EndsWith("GridContentAdd.aspx?mode=add&Tname=" + tb, list.Response.RedirectLocation);

            // level 1 views only; no level at all goes back to the desktop
            OleDbHelper.ExecuteNonQuery(Db.Conn, "update AD_RoleLists set AccessLevel=1 where TableID=(select id from AD_TreeItem where ename='" + tb + "')");
            Page view = Markup("DataGridTemplete/GridContent.aspx", "Tname=" + tb);
            SiteHost.Call(view, "Page_Load");
            Assert.False(F<Button>(view, "btnAdd").Visible);
            Page none = Markup("DataGridTemplete/GridContent.aspx", "Tname=" + NewName());
            SiteHost.Call(none, "Page_Load");
            Assert.EndsWith("/Inside/Home.aspx", none.Response.RedirectLocation);
        }

        static void ValidationBody()
        {
            string tb = RecordTable(8);
            Submit("mode=add&Tname=" + tb, "title", "", "qty", "3", "price", "1");     // NotEmpty rule of GridTable.Validate
            Submit("mode=add&Tname=" + tb, "title", "乙", "qty", "x", "price", "1");    // int column
            Submit("mode=add&Tname=" + tb, "title", "乙", "qty", "1", "price", "y");    // decimal column
            Assert.Equal(0, Count("select count(*) from [" + tb + "]"));
            Assert.Equal("昕友验证错误提示:标题不能为空", InfoPath.Utils.ValiExp.DoValidate(InfoPath.Utils.ValiDateType.NotEmpty, "", "", "昕友验证错误提示:标题不能为空"));
            Assert.Equal("错", InfoPath.Utils.ValiExp.DoValidate(InfoPath.Utils.ValiDateType.IsPostNum, "1000801", "", "错"));
            Assert.Equal("", InfoPath.Utils.ValiExp.DoValidate(InfoPath.Utils.ValiDateType.CheckIDCard, "11010519491231002X", "", "错"));
            Assert.Equal("7.5", InfoPath.Utils.CalcExp.ExeCalc("[a]*[b]+sqr(0)", MarkupWith("a", "3", "b", "2.5")));
            Assert.Equal("", InfoPath.Utils.CalcExp.ExeCalc("[a]*", MarkupWith("a", "3")));
            Assert.Equal("", InfoPath.Utils.CalcExp.ExeCalc("$SubString([a])", MarkupWith("a", "")));   // first character of an empty field
        }

        static Page MarkupWith(params string[] values)
        {
            Page page = Markup("DataGridTemplete/GridContent.aspx", "");
            for (int i = 0; i < values.Length; i += 2) page.Controls.Add(new TextBox { ID = values[i], Text = values[i + 1] });
            return page;
        }

        static void SubTableBody()
        {
            string master = RecordTable(8);
            string masterId = Submit("mode=add&Tname=" + master, "title", "主", "qty", "1", "price", "1");
            string sub = DefineTable(master);
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into AD_RoleLists (RoleID,TableID,AccessLevel) select 'Management',id,8 from AD_TreeItem where ename='" + sub + "'");
            AddColumn(sub, "amount", "int", "", "金额");
            string row = Submit("mode=add&isSubTable=Y&MasterID=" + masterId + "&Tname=" + sub, "amount", "5");
            Assert.Equal(masterId, Scalar("select MasterID from [" + sub + "] where ID='" + row + "'"));

            // the master's form lists it through SubContent
            Page page = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=edit&Tname=" + master + "&id=" + masterId);
            var content = F<SubContent>(page, "SubContent1");
            SiteHost.Call(content, "Page_Load");
            var cells = F<PlaceHolder>(content, "ListView1").Controls.OfType<Label>().Where(l => l.ToolTip == "amount").ToList();
            Assert.Equal("5", Assert.Single(cells).Text);
            Assert.Equal(row, cells[0].SkinID);
            var search = F<ColumnSearch>(content, "ColumnSearch1");
            SiteHost.Call(search, "Page_Load");
            DropDownList columns = F<DropDownList>(search, "ddlColumnSearch");
            Assert.Equal("", columns.Items[0].Value);   // ---None--- first, so the first column can be picked
            columns.SelectedIndex = 1;
            Assert.Equal(columns.Items[1].Value, search.ColumnSelected);
            var range = F<UserRange>(content, "UserRange1");
            Assert.Equal("HQ|无|无|无", range.CorpID + "|" + range.BranchID + "|" + range.DeptID + "|" + range.UserID);   // level 8 fixes the corporation only

            // the row's box, ticked, deletes it from the detail table
            F<PlaceHolder>(content, "ListView1").Controls.OfType<CheckBox>().Single(c => c.SkinID == row).Checked = true;
            SiteHost.Call(content, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from [" + sub + "] where ID='" + row + "'"));
        }

        static void UploadBody()
        {
            string tb = RecordTable(8);
            string id = Submit("mode=add&Tname=" + tb, "title", "丙", "qty", "1", "price", "1");
            string file = NewName() + ".txt";
            byte[] body = Encoding.UTF8.GetBytes("--XYZ\r\nContent-Disposition: form-data; name=\"FileUpload1\"; filename=\"" + file + "\"\r\nContent-Type: text/plain\r\n\r\nhello\r\n--XYZ--\r\n");
            string query = "Tname=" + tb + "&id=" + id + "&ColumnName=title";
            Page page = Markup("DataGridTemplete/GridContentFile.aspx", query, null, body, "multipart/form-data; boundary=XYZ");
            SiteHost.Call(page, "btnUpLoad_Click");
            string saved = Path.Combine(SiteHost.SiteDir, "DataGridTemplete", "DataGridUpLoad", file);
            Assert.Equal("hello", File.ReadAllText(saved));
            File.Delete(saved);
            Assert.Equal(file, Scalar("select title from [" + tb + "] where ID='" + id + "'"));

            Page show = Markup("DataGridTemplete/GridContentFile.aspx", query);
            SiteHost.Call(show, "Page_Load");
            Assert.Equal("DataGridUpLoad/" + file, F<HyperLink>(show, "HyperLink1").NavigateUrl);
            SiteHost.Call(show, "btnBack_Click");
            Assert.EndsWith("GridContent.aspx?Tname=" + tb, show.Response.RedirectLocation);
        }

        static string Instance(string id) { return Scalar("select WFInstanceID from WorkFlowInstance where ContentID='" + id + "'").ToString(); }
        static string State(string ins) { return string.Join("|", OleDbHelper.ExecuteDataset(Db.Conn, "select State,Position,NextMan1 from WorkFlowInstance where WFInstanceID='" + ins + "'").Tables[0].Rows[0].ItemArray); }

        static void Approve(string id, string ins, int position, bool pass, string wfid = "WF01")
        {
            Page page = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=edit&Tname=GridDemo&id=" + id + "&wfid=" + wfid + "&wfinsid=" + ins + "&position=" + position);
            var approve = F<Approve>(page, "Approve1");
            SiteHost.Call(approve, "Page_Load");
            F<RadioButtonList>(approve, "IsPass").SelectedIndex = pass ? 0 : 1;
            SiteHost.Call(approve, "Button1_Click");
        }

        static void WorkflowBody()
        {
            // the seeded workflow is offered to the administrator's role, starting at its BeginURL
            Page home = Markup("DataGridTemplete/GridContent.aspx", "Tname=GridDemo");
            Control start = home.LoadControl("~/WorkFlow/FlowForStart.ascx");
            home.Controls.Add(start);
            SiteHost.Call(start, "Page_Load");
            var offered = F<GridView>(start, "GvWfForStart");
            Assert.Equal("审批单", offered.Rows[0].Cells[1].Text);
            Assert.Equal("../DataGridTemplete/GridContentAdd.aspx?mode=add&Tname=GridDemo&wfid=WF01", ((HyperLink)offered.Rows[0].Cells[2].Controls[0]).NavigateUrl);

            string id = Submit("mode=add&Tname=GridDemo&wfid=WF01", "title", "申请", "qty", "2", "price", "3");
            string ins = Instance(id);
            Assert.Equal("审批中|1|admin", State(ins));             // step 1: the department manager
            Approve(id, ins, 1, true);
            Assert.Equal("审批中|2|admin", State(ins));             // step 2: the named auditor
            Approve(id, ins, 2, true);
            Assert.Equal("存档", State(ins).Split('|')[0]);
            Page done = Markup("DataGridTemplete/GridContentAdd.aspx", "mode=edit&Tname=GridDemo&id=" + id + "&wfinsid=" + ins);
            SiteHost.Call(done, "Page_Load");
            Assert.False(F<Button>(done, "btnSubmit").Visible);     // an archived record is no longer edited
            var approvals = F<WFApproveList>(done, "WFApproveList1");
            SiteHost.Call(approvals, "Page_Load");
            Assert.Equal(new[] { "Y", "Y" }, F<GridView>(approvals, "wfApproveList").Rows.Cast<GridViewRow>().Select(r => r.Cells[2].Text));

            // a rejection is recorded and the instance does not move on
            string other = Submit("mode=add&Tname=GridDemo&wfid=WF01", "title", "申请二", "qty", "1", "price", "1");
            string ins2 = Instance(other);
            Approve(other, ins2, 1, false);
            Assert.Equal("审批中|1|admin", State(ins2));
            Assert.Equal("N", Scalar("select IsPass from WorkFlowApprove where WFInstanceID='" + ins2 + "'"));

            // with two auditors at one step the first approval waits for the second
            string wf = NewName();
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into WorkFlowDetail (WorkFlowID, Position, Auditor, AuditorType, NodeName) values ('" + wf + "', 1, 'admin', '指定人', '复核'), ('" + wf + "', 1, 'zhang', '指定人', '复核')");
            string third = Submit("mode=add&Tname=GridDemo&wfid=" + wf, "title", "申请三", "qty", "1", "price", "1");
            string ins3 = Instance(third);
            Approve(third, ins3, 1, true, wf);
            Assert.StartsWith("审批中|1|", State(ins3));
            Approve(third, ins3, 1, true, wf);
            Assert.Equal("存档", State(ins3).Split('|')[0]);

            // the workflow designer list keeps its edition gate
            Page designer = Markup("WorkFlow/WorkFlowList.aspx", "");
            SiteHost.Call(designer, "Page_Load");
            Assert.EndsWith("/Inside/Home.aspx", designer.Response.RedirectLocation);
        }
    }
}
