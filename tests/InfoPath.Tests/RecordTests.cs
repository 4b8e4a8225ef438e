using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using InfoPath.DAO;
using Xunit;

namespace InfoPath.Tests
{
    /// <summary>
    /// Classic records: welRedi, infopath (list), pathedit (add/edit/copy), infofoot, FileUp/FileControl,
    /// Calendar and citysearch, on a record table made by CreateTable with its TalbeTra_Tabname layout.
    /// </summary>
    public class RecordTests
    {
        [Fact] public void EntrySetsTheTableAndRefusesWithoutRole() { Run(nameof(EntryBody)); }
        [Fact] public void AddEditCopyWithCodeDefaultAndRepeatCheck() { Run(nameof(EditBody)); }
        [Fact] public void ListSearchDeleteExportImportAndRoleLevels() { Run(nameof(ListBody)); }
        [Fact] public void RelatedListShowsLinkedRows() { Run(nameof(FootBody)); }
        [Fact] public void UploadedFileIsStoredAndListed() { Run(nameof(UploadBody)); }
        [Fact]
        public void DateAndCityPickers()
        {
            Run(nameof(PickerBody));
            string popup = SiteHost.Instance.Request("Calendar/Calendar.aspx", "selected=2024-05-06&id=c22&formname=Form1");
            Assert.StartsWith("200", popup);
            Assert.Contains("window.opener.SetDate(&#39;Form1&#39;,&#39;c22&#39;, document.Calendar.datechosen.value", popup);
            Assert.Contains("id=\"datechosen\" type=\"hidden\" value=\"2024/5/6\"", popup);   // zh-CN, as Web.config sets
        }

        static void Run(string body) { SiteHost.Instance.Run(typeof(RecordTests), body); }

        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }

        static void Sql(string sql) { OleDbHelper.ExecuteNonQuery(Db.Conn, sql); }

        /// <summary>A record table (CreateTable) with its layout, menu item and the admin role's access level.</summary>
        static string NewTable(int level)
        {
            string tb = "R" + Guid.NewGuid().ToString("N").Substring(0, 10);
            CreateTable.DataFormatA1(tb);
            string cols = "tname,c1,c2,c3,c14,c22,c31", vals = "'" + tb + "','名称','编号','类别','数量','日期','合计'";
            int[] shown = { 1, 2, 3, 14, 22, 31 };   // i = '0' shows a column; for the lists c26-c30, c35-c40 '0' means no list
            for (int i = 1; i <= 40; i++)
            {
                cols += ",w" + i + ",i" + i;
                vals += ",'80'," + (shown.Contains(i) || (i >= 26 && i <= 30) || i >= 35 ? "'0'" : "'1'");
            }
            for (int i = 1; i <= 5; i++) { cols += ",icb" + i; vals += ",'0'"; }
            for (int i = 1; i <= 10; i++) { cols += ",ilu" + i; vals += ",'1'"; }
            Sql("insert into TalbeTra_Tabname (" + cols + ") values (" + vals + ")");
            Sql("insert into AD_TreeItem (name,ename,ctype,fid) values ('记录" + tb + "','" + tb + "',1,40)");
            Sql("insert into AD_RoleLists (RoleID,TableID,AccessLevel) select 'Management',id," + level + " from AD_TreeItem where ename='" + tb + "'");
            return tb;
        }

        static Hashtable Session(string tb)
        {
            Hashtable s = SiteHost.AdminSession();
            s["id"] = tb; s["cty"] = "1"; s["dsc"] = "记录";
            return s;
        }

        /// <summary>Calls a private method (declared on the code-behind, the markup class's base) with arguments.</summary>
        static void Invoke(object target, string method, params object[] args)
        {
            try { target.GetType().BaseType.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a handler as in a request, where Response.End (and Redirect) stops it; true when it was stopped.</summary>
        static bool Ends(Page page, string handler)
        {
            MethodInfo begin = typeof(HttpContext).GetMethod("BeginTimeoutPossible", BindingFlags.Instance | BindingFlags.NonPublic);
            begin.Invoke(HttpContext.Current, null);
            try { SiteHost.Call(page, handler); return false; }
            catch (System.Threading.ThreadAbortException) { System.Threading.Thread.ResetAbort(); return true; }
            finally { typeof(HttpContext).GetMethod("EndTimeoutPossible", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(HttpContext.Current, null); }
        }

        static T F<T>(object page, string name) { return SiteHost.Field<T>(page, name); }

        const string Multipart = "multipart/form-data; boundary=BOUNDARY";

        /// <summary>A request body posting one file under the control's name.</summary>
        static byte[] FileBody(string field, string fileName, string text)
        {
            return Encoding.UTF8.GetBytes("--BOUNDARY\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\n"
                + "Content-Type: application/octet-stream\r\n\r\n" + text + "\r\n--BOUNDARY--\r\n");
        }

        static void EntryBody()
        {
            string tb = NewTable(8);
            var page = SiteHost.Page<InfoPath.Include.WelRedi>("Include/welRedi.aspx", "Tname=" + tb + "&ctype=1&name=记录", SiteHost.AdminSession());
            SiteHost.Call(page, "Page_Load");
            Assert.Equal(tb, page.Session["id"]);
            Assert.Equal("记录", page.Session["dsc"]);
            Assert.Equal("infopath.aspx", page.Response.RedirectLocation.Substring(page.Response.RedirectLocation.LastIndexOf('/') + 1));

            string none = NewTable(0);
            page = SiteHost.Page<InfoPath.Include.WelRedi>("Include/welRedi.aspx", "Tname=" + none + "&ctype=1&name=x", SiteHost.AdminSession());
            Assert.True(Ends(page, "Page_Load"));
            Assert.Contains("Inside/Home.aspx", page.Response.RedirectLocation);
            Assert.Null(page.Session["id"]);

            // 记录页按查询串的表 (pid) 查权限，不按会话里先前打开的表
            var other = SiteHost.Page<VelsaTor.Infopath.pathedit>("Include/pathedit.aspx", "mode=add&pid=" + none, Session(tb), markup: true);
            Assert.True(Ends(other, "Page_Load"));
            Assert.Contains("Inside/Home.aspx", other.Response.RedirectLocation);
        }

        static VelsaTor.Infopath.pathedit Edit(string tb, string query)
        {
            var page = SiteHost.Page<VelsaTor.Infopath.pathedit>("Include/pathedit.aspx", query, Session(tb), markup: true);
            SiteHost.Call(page, "Page_Load");
            return page;
        }

        static void EditBody()
        {
            string tb = NewTable(8);
            Sql("insert into TalbeTra_code (tname,tc,StartWith) values ('" + tb + "','c2','NO')");
            Sql("insert into TalbeTra_Default (tname,tc,DefaultValue) values ('" + tb + "','c3','办公')");
            Sql("insert into TalbeTra_RepCHK (tname,tc) values ('" + tb + "','c1')");
            Sql("insert into TalbeTra_Calc (tname,cname,seval) values ('" + tb + "','c31','[c14]*2')");
            Sql("insert into WorkFlow (WorkFlowID,WorkFlowName) values ('" + tb + "','流程')");
            Sql("insert into WorkFlowDetail (WorkFlowID,Position,Auditor,AuditorType,NodeName) values ('" + tb + "',1,'admin','User','审核')");

            // 新增：编码与默认值，保存并发起流程
            var add = Edit(tb, "mode=add&pid=" + tb + "&wfid=" + tb);
            string today = "NO" + DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal(today + "001", F<TextBox>(add, "c2").Text);
            Assert.Equal("办公", F<TextBox>(add, "c3").Text);
            Assert.Equal("名称", F<Label>(add, "l1").Text);
            Assert.False(F<TextBox>(add, "c5").Visible);
            F<TextBox>(add, "c1").Text = "苹果";
            F<TextBox>(add, "c14").Text = "3";
            F<FredCK.FCKeditorV2.FCKeditor>(add, "Melvovex_TalbeTra_Info").Value = "<p>说明? '甲'</p>";
            SiteHost.Call(add, "BtSubmit_Click");
            string id = F<Label>(add, "GUID").Text;
            Assert.Contains("mode=edit&pid=" + tb + "&id=" + id, add.Response.RedirectLocation);
            Assert.Equal(today + "001", Scalar("select c2 from " + tb + " where ID='" + id + "'"));
            Assert.Equal("审批中", Scalar("select State from WorkFlowInstance where ContentID='" + id + "'"));

            // 下一条编码接着编；重复检查拒绝同名
            var dup = Edit(tb, "mode=add&pid=" + tb);
            Assert.Equal(today + "002", F<TextBox>(dup, "c2").Text);
            F<TextBox>(dup, "c1").Text = "苹果";
            SiteHost.Call(dup, "BtSubmit_Click");
            Assert.Contains("重复", F<Label>(dup, "Msg").Text);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from " + tb)));
            Assert.False(FormADV.NotOnlyTextBox(tb + "x", dup));

            // 修改：读出记录（含编辑器文字，下拉项已不在列表中的也读完），改后保存；备忘；计算
            Sql("update " + tb + " set c26='旧项' where ID='" + id + "'");
            var edit = Edit(tb, "mode=edit&pid=" + tb + "&id=" + id);
            Assert.Equal("苹果", F<TextBox>(edit, "c1").Text);
            Assert.Equal("办公", F<TextBox>(edit, "c3").Text);
            Assert.Equal("<p>说明? '甲'</p>", F<FredCK.FCKeditorV2.FCKeditor>(edit, "Melvovex_TalbeTra_Info").Value);
            Assert.Equal("修改记录", F<Button>(edit, "BtSubmit").Text);
            F<TextBox>(edit, "c1").Text = "梨";
            SiteHost.Call(edit, "BtSubmit_Click");
            Assert.Equal("已成功修改记录", F<Label>(edit, "Msg").Text);
            Assert.Equal("梨|<p>说明? '甲'</p>", Scalar("select c1 + '|' + 备注 from " + tb + " where ID='" + id + "'"));
            F<TextBox>(edit, "TextBox1").Text = "已联系";
            SiteHost.Call(edit, "Button6_Click");
            Assert.Single(F<DataGrid>(edit, "DataGridNote").Items);
            SiteHost.Call(edit, "btcal1_Click");
            Assert.True(edit.ClientScript.IsStartupScriptRegistered(edit.GetType(), "clientScript"));

            // 复制：新 ID 的同一记录，重复检查照样拒绝
            SiteHost.Call(edit, "Btcopy_Click");
            Assert.Contains("重复", F<Label>(edit, "Msg").Text);
            F<TextBox>(edit, "c1").Text = "桃";
            SiteHost.Call(edit, "Btcopy_Click");
            Assert.Contains("Isok.aspx", edit.Response.RedirectLocation);
            Assert.Equal(2, Convert.ToInt32(Scalar("select count(*) from " + tb + " where c3='办公'")));
            Assert.NotEqual(id, F<Label>(edit, "GUID").Text);

            // 时限：填写超过天数后不能再改
            Sql("insert into TalbeTra_LimitTime (tname,days) values ('" + tb + "',1)");
            Sql("update " + tb + " set Lastdate='" + DateTime.Now.AddDays(-3).ToShortDateString() + "'");
            Assert.True(F<Button>(edit, "Btcopy").Visible);
            Assert.False(F<Button>(Edit(tb, "mode=edit&pid=" + tb + "&id=" + id), "Btcopy").Visible);
        }

        static EldaRen.infopath.infopath List(string tb, int role, byte[] body = null)
        {
            var page = SiteHost.Page<EldaRen.infopath.infopath>("Include/infopath.aspx", "", Session(tb), true, body, Multipart);
            typeof(EldaRen.infopath.infopath).GetField("RoleID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, role);
            F<Label>(page, "lbltabID").Text = tb;
            page.BindDbGrid("自动编号", tb);
            return page;
        }

        static void ListBody()
        {
            string tb = NewTable(8);
            Sql("insert into " + tb + " (ID,c1,c2,c22,BranchID,UserName,DepName,Lastdate) values ('a','苹果','A1','2024-03-05','WeiFang','admin','WeiMan','2024-3-5'),('b','梨','B2','2024-06-01','WeiFang','bob','Other','2024-6-1'),('c','桃','C3','2024-06-02','Other','admin','WeiMan','2024-6-2')");

            var page = List(tb, 8);
            DataGrid grid = F<DataGrid>(page, "DataGrid1");
            Assert.Equal(2, grid.Items.Count);   // 本分公司的记录
            Assert.Equal("名称", grid.Columns[3].HeaderText);
            Assert.True(grid.Columns[3].Visible);
            Assert.False(grid.Columns[16].Visible);
            Assert.Contains(F<DropDownList>(page, "DLS1").Items.Cast<ListItem>(), i => i.Value == "c22");

            F<TextBox>(page, "TbxS1").Text = "梨";   // 全文
            page.BindDbGrid("自动编号", tb);
            Assert.Equal("b", grid.Items.Cast<DataGridItem>().Single().Cells[2].Text);
            F<TextBox>(page, "TbxS1").Text = "";
            DropDownList col = F<DropDownList>(page, "DropDownList3");   // 按列
            col.SelectedValue = "c2";
            F<TextBox>(page, "TbxName1").Text = "A";
            page.BindDbGrid("自动编号", tb);
            Assert.Equal("a", grid.Items[0].Cells[2].Text);
            Assert.Single(grid.Items);
            col.SelectedIndex = 0;
            DropDownList date = F<DropDownList>(page, "DLS1");   // 日期范围
            date.SelectedValue = "c22";
            F<TextBox>(page, "TextBox2").Text = "2024-05-01";
            F<TextBox>(page, "TextBox1").Text = "2024-06-30";
            page.BindDbGrid("自动编号", tb);
            Assert.Equal("b", grid.Items.Cast<DataGridItem>().Single().Cells[2].Text);
            date.SelectedIndex = 0;

            Assert.Single(F<DataGrid>(List(tb, 3), "DataGrid1").Items);   // 本人
            Assert.Single(F<DataGrid>(List(tb, 4), "DataGrid1").Items);   // 本部门

            // CSV 导出写出各行
            page.BindDbGrid("自动编号", tb);
            string dir = Path.Combine(Path.GetTempPath(), "csv" + tb);
            Directory.CreateDirectory(dir);
            Invoke(page, "exportdbgrid_cvs", grid, dir, "out", 2, 5);
            string[] lines = File.ReadAllLines(Path.Combine(dir, "out.csv"));
            Assert.Equal(new[] { "编号,名称,编号,", "b,梨,B2,", "a,苹果,A1," }, lines);
            Directory.Delete(dir, true);

            // 删除勾选的记录
            ((CheckBox)grid.Items.Cast<DataGridItem>().First(i => i.Cells[2].Text == "b").FindControl("ChkDelete")).Checked = true;
            SiteHost.Call(page, "btnDel_Click");
            Assert.Null(Scalar("select ID from " + tb + " where ID='b'"));
            Assert.Equal("a", grid.Items.Cast<DataGridItem>().Single().Cells[2].Text);

            // Excel 导入 (FormTable)
            string ss = "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet><Table><Row><Cell><Data>c1</Data></Cell><Cell><Data>c14</Data></Cell></Row>"
                + "<Row><Cell><Data>樱桃</Data></Cell><Cell><Data>7</Data></Cell></Row></Table></Worksheet></Workbook>";
            var imp = List(tb, 8, FileBody("ExcelImport1$ExcleUpload", "in.xml", ss));
            SiteHost.Call(imp, "FinishImport_Click");
            Assert.Equal(7.0, Convert.ToDouble(Scalar("select c14 from " + tb + " where c1='樱桃' and BranchID='WeiFang'")));
            Assert.Equal(2, F<DataGrid>(imp, "DataGrid1").Items.Count);

            var add = List(tb, 8);
            SiteHost.Call(add, "btnAdd_Click");
            Assert.Contains("pathEdit.aspx?mode=add", add.Response.RedirectLocation);
        }

        static void FootBody()
        {
            string master = NewTable(8), detail = NewTable(8);
            Sql("insert into " + master + " (ID,c1) values ('m','客户甲')");
            Sql("insert into " + detail + " (ID,c1,c2) values ('d1','客户甲','订单1'),('d2','客户乙','订单2')");
            Sql("insert into TalbeTra_Link (dtitle,mt,dt,mf,df,ord) values ('订单','" + master + "','" + detail + "','c1','c1',1)");
            string rec = Scalar("select 自动编号 from " + master).ToString();

            var page = SiteHost.Page<EldaRen.infopath.infofoot>("Include/infofoot.aspx", "id=" + rec, Session(master), markup: true);
            SiteHost.Call(page, "Page_Load");
            Assert.Equal("订单", F<Button>(page, "Button1").Text);
            DataGrid grid = F<DataGrid>(page, "DataGrid1");
            Assert.Equal("d1", grid.Items.Cast<DataGridItem>().Single().Cells[2].Text);
            Assert.Equal("编号", grid.Columns[4].HeaderText);
            Assert.False(F<Panel>(page, "Panel2").Visible);

            var none = SiteHost.Page<EldaRen.infopath.infofoot>("Include/infofoot.aspx", "id=" + rec, Session(detail), markup: true);
            SiteHost.Call(none, "Page_Load");
            Assert.Equal("无关联信息显示", F<Label>(none, "Label1").Text);
        }

        static void UploadBody()
        {
            string tb = NewTable(8);
            var page = SiteHost.Page<WebOCRM.include.FileUp>("Include/FileUp.aspx", "thisid=r1&filetype=" + tb + "&Status=相关文件", Session(tb), true,
                FileBody("FileControl1$txtFile", "合同.txt", "hello"), Multipart);
            Control fc = page.FindControl("FileControl1");
            SiteHost.Call(fc, "Page_Load");
            Assert.True(Directory.Exists(page.Server.MapPath("/UploadFile")));
            ((TextBox)fc.FindControl("TextBox1")).Text = "合同";
            ((IPostBackDataHandler)fc.FindControl("txtFile")).LoadPostData("FileControl1$txtFile", page.Request.Form);   // as the postback does
            SiteHost.Call(fc, "Upload");
            Assert.Equal("文件上传成功！", ((Label)fc.FindControl("txtMessage")).Text);
            string url = (string)Scalar("select Melvovex_TalbeTra_URL from Melvovex_TalbeTra_Url where Melvovex_TalbeTra_Type='" + tb + "' and Melvovex_TalbeTra_ObjectId='r1'");
            Assert.Equal("hello", File.ReadAllText(page.Server.MapPath("/UploadFile/" + url.Substring("../UploadFile/".Length))));

            // 记录页列出附件，可删除
            Sql("insert into " + tb + " (ID,c1,Lastdate) values ('r1','x','" + DateTime.Now.ToShortDateString() + "')");
            var edit = Edit(tb, "mode=edit&pid=" + tb + "&id=r1");
            F<TextBox>(edit, "Id").Text = "r1";
            SiteHost.Call(edit, "BindDbGridFile");
            DataGrid files = F<DataGrid>(edit, "DataGridFile");
            Assert.Equal("合同", ((HyperLink)files.Items[0].Cells[1].Controls[0]).Text);
            InfoPath.Entity.Employee user = (InfoPath.Entity.Employee)edit.Session["Employee"];
            user.fileDel = false;   // 没有删除文件的权限时不删
            Invoke(edit, "DataGridFile_DeleteCommand", files, new DataGridCommandEventArgs(files.Items[0], files, new CommandEventArgs("Delete", null)));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from Melvovex_TalbeTra_Url where Melvovex_TalbeTra_Type='" + tb + "'")));
            user.fileDel = true;
            Invoke(edit, "DataGridFile_DeleteCommand", files, new DataGridCommandEventArgs(files.Items[0], files, new CommandEventArgs("Delete", null)));
            Assert.Empty(files.Items);
            Sql("insert into Melvovex_TalbeTra_Url (Melvovex_TalbeTra_Name,Melvovex_TalbeTra_Type,Melvovex_TalbeTra_ObjectId,Melvovex_TalbeTra_Status,DeleteFlag) values ('照片','" + tb + "','r1','相关图片','N')");
            SiteHost.Call(edit, "BindDbGridIMG");
            DataGrid images = F<DataGrid>(edit, "DataGridIMG");
            Assert.Single(images.Items);
            user.picDel = false;   // 没有删除图片的权限时不删
            Invoke(edit, "DataGridIMG_DeleteCommand", images, new DataGridCommandEventArgs(images.Items[0], images, new CommandEventArgs("Delete", null)));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from Melvovex_TalbeTra_Url where Melvovex_TalbeTra_Type='" + tb + "'")));
            SiteHost.Call(edit, "BtFile_Click");
            Assert.Contains("fileup.aspx?thisid=r1&filetype=" + tb, edit.Response.RedirectLocation);
        }

        static void PickerBody()
        {
            var cal = SiteHost.Page<WebOCRM.Calendar.Calendar>("Calendar/Calendar.aspx", "selected=2024-05-06&id=c22&formname=Form1", null, markup: true);
            SiteHost.Call(cal, "Page_Load");
            Assert.Equal(new DateTime(2024, 5, 6).ToShortDateString(), F<Label>(cal, "lblDate").Text);
            Assert.Equal("2024", F<DropDownList>(cal, "YearSelect").SelectedValue);
            F<DropDownList>(cal, "YearSelect").SelectedValue = DateTime.Today.Year.ToString();
            SiteHost.Call(cal, "YearSelect_SelectedIndexChanged");
            Assert.Equal(new DateTime(DateTime.Today.Year, 5, 1).ToShortDateString(), F<Label>(cal, "lblDate").Text);
            var today = SiteHost.Page<WebOCRM.Calendar.Calendar>("Calendar/Calendar.aspx", "id=c22&formname=Form1", null, markup: true);
            SiteHost.Call(today, "Page_Load");   // no date given: today
            Assert.Equal(DateTime.Today.ToShortDateString(), F<Label>(today, "lblDate").Text);

            Sql("insert into Melvovex_TalbeTra_Province (Province) values ('山东')");
            object prov = Scalar("select max(ID) from Melvovex_TalbeTra_Province");
            string tok = Guid.NewGuid().ToString("N").Substring(0, 6);
            Sql("insert into Melvovex_TalbeTra_City (ProvinceID,AreaCoding,ZIP,City) values (" + prov + ",'0536','261000','潍坊" + tok + "'),(" + prov + ",'0531','250000','济南')");
            var city = SiteHost.Page<VelsaTor.Include.citysearch>("Include/citysearch.aspx", "id=lu1", SiteHost.AdminSession(), markup: true);
            SiteHost.Call(city, "Page_Load");
            F<ListBox>(city, "Lprovince").SelectedValue = prov.ToString();
            SiteHost.Call(city, "Lprovince_SelectedIndexChanged");
            Assert.Equal(2, F<DataGrid>(city, "DataGrid1").Items.Count);
            F<TextBox>(city, "City").Text = tok;
            SiteHost.Call(city, "Button1_Click");
            Assert.Equal("0536", F<DataGrid>(city, "DataGrid1").Items.Cast<DataGridItem>().Single().Cells[1].Text);
        }
    }
}
