using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using InfoPath.FormTemplete;
using Xunit;
using SL = CrmWinSLLib.SLService;

namespace InfoPath.Tests
{
    // 表单：模板控件 (FormTempleteEdit/TempleteEdit)、Silverlight 设计器的服务 (SLService/Service1.asmx，经 002 自己的代理走 HTTP)、
    // 表单数据 (ContentList 列表、搜索、删除、导出)、Ajax 表单 (SaveToDB、InfoAj、editForm)。种子数据有表单 LeaveForm (FT01) 和 报销单 (AJ01)。
    public class FormTests
    {
        [Fact] public void TemplateControlIsAddedEditedAndDeleted() { SiteHost.Instance.Run(typeof(FormTests), nameof(TemplateBody)); }
        [Fact] public void ContentListListsSearchesExportsAndDeletes() { SiteHost.Instance.Run(typeof(FormTests), nameof(ContentBody)); }
        [Fact] public void AjaxFormIsSavedListedEditedExportedAndDeleted() { SiteHost.Instance.Run(typeof(FormTests), nameof(AjaxBody)); }
        [Fact] public void ServiceRefusesUnknownFormsAndBadColumnTypes() { SiteHost.Instance.Run(typeof(FormTests), nameof(ServiceErrorsBody)); }

        static object Scalar(string sql) { return OleDbHelper.ExecuteScalar(Db.Conn, sql); }

        static void TemplateBody()
        {
            const string query = "FormName=LeaveForm&FormID=FT01";
            string note = "note" + Guid.NewGuid().ToString("N").Substring(0, 6);   // 数据表 LeaveForm 中的新列
            var add = SiteHost.Page<FormTempleteEdit>("FormTemplete/FormTempleteEdit.aspx", "mode=add&" + query, SiteHost.AdminSession(), true);
            SiteHost.Field<TextBox>(add, "ControlName").Text = note;
            SiteHost.Field<TextBox>(add, "LableMessage").Text = "备注";
            SiteHost.Field<TextBox>(add, "Width").Text = "宽";
            SiteHost.Call(add, "btnSubmit_Click");   // 不是数字：不保存
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from FormTemplete_Controls where ControlName='" + note + "'")));
            SiteHost.Field<TextBox>(add, "Width").Text = "200";
            SiteHost.Call(add, "btnSubmit_Click");
            Assert.NotEqual("", SiteHost.Field<Label>(add, "lblMsg").Text);
            Assert.Equal("nvarchar", Scalar("select ColumnType from FormTemplete_Controls where ControlName='" + note + "' and FormID='FT01'"));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(" + note + ") from LeaveForm")));   // 数据表有了这一列

            var edit = SiteHost.Page<FormTempleteEdit>("FormTemplete/FormTempleteEdit.aspx", "mode=edit&ControlName=" + note + "&" + query, SiteHost.AdminSession(), true);
            SiteHost.Call(edit, "Page_Load");
            Assert.Equal("备注", SiteHost.Field<TextBox>(edit, "LableMessage").Text);
            SiteHost.Field<TextBox>(edit, "LableMessage").Text = "说明";
            SiteHost.Call(edit, "btnSubmit_Click");
            Assert.Equal("说明", Scalar("select LableMessage from FormTemplete_Controls where ControlName='" + note + "'"));

            var list = SiteHost.Page<TempleteEdit>("FormTemplete/TempleteEdit.aspx", query, SiteHost.AdminSession(), true);
            SiteHost.Call(list, "Page_Load");
            GridView grid = SiteHost.Field<GridView>(list, "GridView1");
            GridViewRow row = grid.Rows.Cast<GridViewRow>().Single(r => grid.DataKeys[r.RowIndex][0].ToString() == note);
            Assert.Equal("说明", row.Cells[1].Text);
            ((CheckBox)row.FindControl("CKB")).Checked = true;
            SiteHost.Call(list, "btnDelAll_Click");
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from FormTemplete_Controls where ControlName='" + note + "'")));
        }

        static ContentList Contents(string query)
        {
            var page = SiteHost.Page<ContentList>("FormTemplete/ContentList.aspx", "FormName=LeaveForm&FormID=FT01" + query, SiteHost.AdminSession(), true);
            // Page_Load 在 SoftName/Copyright 检查之后做的
            SiteHost.Call(page, "InitLang");
            SiteHost.Call(page, "ShowSearchList");
            return page;
        }

        static void ContentBody()
        {
            string id = Guid.NewGuid().ToString();
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into LeaveForm (ID, UserID, CreateDate, reason, days) values ('" + id + "', 'admin', '2024-01-02', '探亲假', 3)");
            OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into LeaveForm (ID, UserID, CreateDate, reason, days) values ('" + Guid.NewGuid() + "', 'admin', '2024-01-03', '病假', 1)");

            ContentList page = Contents("");
            SiteHost.Field<DropDownList>(page, "Dsrh").SelectedValue = "reason";
            SiteHost.Field<TextBox>(page, "tbxSearch").Text = "探亲";
            SiteHost.Call(page, "ShowGrid");
            GridView grid = SiteHost.Field<GridView>(page, "GridView1");
            Assert.Equal(new[] { id }, grid.Rows.Cast<GridViewRow>().Select(r => grid.DataKeys[r.RowIndex][0].ToString()));
            Assert.Equal(new[] { "", "", "事由", "天数" }, grid.Columns.Cast<DataControlField>().Select(c => c.HeaderText));
            Assert.Equal("探亲假", grid.Rows[0].Cells[2].Text);

            // 导出 Excel、Word、网页：表格写成附件
            string[] types = { "application/ms-excel", "application/ms-word", "text/html" };
            for (int i = 1; i <= 3; i++)
            {
                ContentList export = Contents("");
                SiteHost.Call(export, "ShowGrid");
                var file = new MemoryStream();
                export.Response.Filter = file;
                SiteHost.Field<DropDownList>(export, "ddlReport").SelectedIndex = i;
                SiteHost.Call(export, "ddlReport_SelectedIndexChanged");
                export.Response.Flush();
                Assert.Equal(types[i - 1], export.Response.ContentType);
                Assert.Contains("探亲假", Encoding.GetEncoding("GB2312").GetString(file.ToArray()));
            }
            // PDF：写成 FormTemplete/tempFile.pdf (中文字体取 Web.config 的 PdfFont)
            ContentList pdf = Contents("");
            SiteHost.Call(pdf, "ShowGrid");
            pdf.Response.Filter = new MemoryStream();
            SiteHost.Field<DropDownList>(pdf, "ddlReport").SelectedIndex = 4;
            SiteHost.Call(pdf, "ddlReport_SelectedIndexChanged");
            var reader = new iTextSharp.text.pdf.PdfReader(pdf.Server.MapPath("tempFile.pdf"));
            Assert.Equal(1, reader.NumberOfPages);
            reader.Close();
            // HtmlDataToDoc's PDF export writes a PDF as well, not the grid's HTML
            ContentList html = Contents("");
            SiteHost.Call(html, "ShowGrid");
            html.Response.Filter = new MemoryStream();
            File.Delete(html.Server.MapPath("gridFile.pdf"));
            new InfoPath.DAO.HtmlDataToDoc(html).GridViewDataToPDF(SiteHost.Field<GridView>(html, "GridView1"), "gridFile");
            reader = new iTextSharp.text.pdf.PdfReader(html.Server.MapPath("gridFile.pdf"));
            Assert.Equal(1, reader.NumberOfPages);
            reader.Close();
            // a paged DataGrid is written whole, not only the page on show
            var dg = new DataGrid { AllowPaging = true, PageSize = 1, AutoGenerateColumns = false };
            dg.Columns.Add(new BoundColumn { DataField = "v", HeaderText = "v" });
            dg.DataSource = new[] { "a", "b" }.Select(v => new { v }).ToList();
            dg.DataBind();
            ContentList paged = Contents("");
            paged.Response.Filter = new MemoryStream();
            new InfoPath.DAO.HtmlDataToDoc(paged).GridViewDataToPDF(dg, "gridFile");
            Assert.Equal(2, dg.Items.Count);

            ContentList del = Contents("");
            SiteHost.Call(del, "ShowGrid");
            grid = SiteHost.Field<GridView>(del, "GridView1");
            ((CheckBox)grid.Rows.Cast<GridViewRow>().Single(r => grid.DataKeys[r.RowIndex][0].ToString() == id).FindControl("CKB")).Checked = true;
            SiteHost.Call(del, "btnDelAll_Click");
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from LeaveForm where ID='" + id + "'")));
        }

        /// <summary>设置表单提交的值 (测试中的请求没有正文)。</summary>
        static void Post(System.Web.UI.Page page, params string[] nameValues)
        {
            NameValueCollection form = page.Request.Form;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false, null);
            for (int i = 0; i < nameValues.Length; i += 2) form[nameValues[i]] = nameValues[i + 1];
        }

        static void AjaxBody()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");   // Web.config 的 globalization
            try
            {
                Hashtable session = SiteHost.AdminSession();
                session["AjFID"] = "AJ01";
                session["AjFormName"] = "报销单";
                string title = "差旅" + Guid.NewGuid().ToString("N").Substring(0, 6);
                var save = SiteHost.Page<InfoPath.VisualJS.SaveToDB>("VisualJS/SaveToDB.aspx", "", session, true);
                Post(save, "__EditType", "add", "__FormValues", "{amount:120}", "TextBox1", title);
                SiteHost.Call(save, "Page_Load");
                Assert.EndsWith("/include/InfoAj.aspx?FormName=报销单&FormID=AJ01", save.Response.RedirectLocation);
                string instance = (string)Scalar("select InstanceID from Aj_FormInstance where Title='" + title + "' and FormID='AJ01' and UserID='admin'");

                var edit = SiteHost.Page<InfoPath.VisualJS.SaveToDB>("VisualJS/SaveToDB.aspx", "", session, true);
                Post(edit, "__EditType", "edit", "__InstanceID", instance, "__FormValues", "{amount:150}", "TextBox1", title);
                SiteHost.Call(edit, "Page_Load");
                var form = SiteHost.Page<InfoPath.VisualJS.editForm>("VisualJS/editForm.aspx", "editType=edit&formInstance=" + instance, session, true);
                SiteHost.Call(form, "Page_Load");
                Assert.Equal("{amount:150}", form.FormValues);
                Assert.Equal(title, SiteHost.Field<TextBox>(form, "TextBox1").Text);

                // 别的表单的记录不改；没有该表单编辑权限的用户也不改
                string other = Guid.NewGuid().ToString();
                OleDbHelper.ExecuteNonQuery(Db.Conn, "insert into Aj_FormInstance (InstanceID,FormID,FormValues,Title) values ('" + other + "','AJ99','{amount:1}','其他')");
                Hashtable guest = SiteHost.AdminSession();
                guest["AjFID"] = "AJ01";
                guest["AjFormName"] = "报销单";
                guest["Name"] = "guest";
                foreach (object[] post in new[] { new object[] { session, other }, new object[] { guest, instance } })
                {
                    var refused = SiteHost.Page<InfoPath.VisualJS.SaveToDB>("VisualJS/SaveToDB.aspx", "", (Hashtable)post[0], true);
                    Post(refused, "__EditType", "edit", "__InstanceID", (string)post[1], "__FormValues", "{amount:9}", "TextBox1", "改");
                    SiteHost.Call(refused, "Page_Load");
                }
                Assert.Equal("{amount:1}", Scalar("select FormValues from Aj_FormInstance where InstanceID='" + other + "'"));
                Assert.Equal("{amount:150}", Scalar("select FormValues from Aj_FormInstance where InstanceID='" + instance + "'"));

                var list = SiteHost.Page<InfoPath.Include.InfoAj>("Include/InfoAj.aspx", "FormName=报销单&FormID=AJ01", session, true);
                SiteHost.Call(list, "InitLang");
                SiteHost.Call(list, "ShowGrid");
                GridView grid = SiteHost.Field<GridView>(list, "GridView1");
                GridViewRow row = grid.Rows.Cast<GridViewRow>().Single(r => grid.DataKeys[r.RowIndex][0].ToString() == instance);
                Assert.Equal(title, row.Cells[0].Text);
                Assert.Contains("editForm.aspx?editType=edit&formInstance=" + instance, row.Cells[3].Text);

                SiteHost.Call(list, "btnExport_Click");   // 导出按钮隐藏 (版本限制)，直接调用
                Assert.Contains("Reports/ExcelExport.aspx?", list.Response.RedirectLocation);
                string xls = list.Server.MapPath("../ExcelOutput/" + DateTime.Now.ToShortDateString().Replace("/", "-") + "_报销单.xls");
                Assert.Contains(title, File.ReadAllText(xls));

                ((CheckBox)row.FindControl("CKB")).Checked = true;
                SiteHost.Call(list, "btnDelete_Click");
                Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from Aj_FormInstance where InstanceID='" + instance + "'")));
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        static void ServiceErrorsBody()
        {
            var service = new InfoPath.SLService.Service1();
            var controls = new[] { new InfoPath.SLService.Controls { ControlName = "reason", DefaultValue = "x" } };
            Assert.StartsWith("保存失败", service.SaveFormContent("NoSuchForm", controls, "Sys", "HQ", "WeiFang", "WeiMan", "admin"));
            Assert.Equal("修改失败：记录不存在。", service.UpdateFormContent("LeaveForm", "no-such-id", controls));
            Assert.Empty(service.GetFormContent("", "FT01"));
            Assert.Equal("", service.GetValueByID("LeaveForm", "any", "UserID"));   // 只读表单的控件列
            var bad = new InfoPath.SLService.FormTempleteSL { FormID = "FT01", FormName = "LeaveForm",
                Controls = new[] { new InfoPath.SLService.Controls { ControlName = "x", ColumnType = "int); drop table AD_User; --" } } };
            Assert.StartsWith("保存失败", service.SaveFormTemplete(bad));
            Assert.Equal(2, service.GetFormTemplete("FT01").Controls.Length);   // 模板和数据表不变
            Assert.StartsWith("保存失败", service.SaveFormTemplete(new InfoPath.SLService.FormTempleteSL { FormID = "F" }));
        }


        // 用到 002 代理类型的测试放在嵌套类中：FormTests 的方法在站点的应用程序域中运行，那里没有 002 的程序集
        public class OverHttp
        {
            static T Wait<T>(Action<EventHandler<T>> hook, Action start) where T : AsyncCompletedEventArgs
            {
                var done = new ManualResetEvent(false);
                T got = null;
                hook((s, e) => { got = e; done.Set(); });
                start();
                Assert.True(done.WaitOne(60000));
                return got;
            }

            // 002 自己的代理 Service1SoapClient 经 HTTP 调用站点中的 SLService/Service1.asmx (本地 HTTP 端口把请求原样交给站点)
            [Fact]
            public void DesignerServiceRoundTripsATemplateAndARecordOverHttp()
            {
                SiteHost site = SiteHost.Instance;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/SLService/");
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext ctx = listener.GetContext();
                            var body = new MemoryStream();
                            ctx.Request.InputStream.CopyTo(body);
                            string[] answer = site.Post("SLService/Service1.asmx", ctx.Request.ContentType, ctx.Request.Headers["SOAPAction"], body.ToArray());
                            ctx.Response.StatusCode = int.Parse(answer[0]);
                            ctx.Response.ContentType = answer[1];
                            byte[] bytes = Encoding.UTF8.GetBytes(answer[2]);
                            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            ctx.Response.Close();
                        }
                    }
                    catch (Exception) { }   // 监听关闭
                }) { IsBackground = true }.Start();
                try
                {
                    var client = new SL.Service1SoapClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:" + port + "/SLService/Service1.asmx"));
                    string formID = Guid.NewGuid().ToString(), formName = "Form" + formID.Substring(0, 8);
                    var ft = new SL.FormTempleteSL { FormID = formID, FormName = formName, BgColor = "#FF356AA0",
                        Images = new ObservableCollection<SL.ImageSL> { new SL.ImageSL { ControlName = "img", ImgSource = "logo.png", CanvasTop = 5 } },
                        Lines = new ObservableCollection<SL.LineSL> { new SL.LineSL { ControlName = "ln", StrokeThickness = 2, X2 = 100, StringColor = "#FF000000" } },
                        Controls = new ObservableCollection<SL.Controls> {
                            new SL.Controls { ControlName = "lbl", ControlType = "Label", LableMessage = "出差申请", ColumnType = "nvarchar", ColumnSize = "50" },
                            new SL.Controls { ControlName = "city", ControlType = "LabelText", LableMessage = "城市", ColumnType = "nvarchar", ColumnSize = "20", IsNull = true, CanvasTop = 120, Validate1 = "NotEmpty;;必填" },
                            new SL.Controls { ControlName = "days", ControlType = "LabelText", LableMessage = "天数", ColumnType = "int", FontSize = 11 },
                            new SL.Controls { ControlName = "day", ControlType = "DateText", LableMessage = "日期" } } };
                    Assert.Equal("保存成功", Wait<SL.SaveFormTempleteCompletedEventArgs>(h => client.SaveFormTempleteCompleted += h, () => client.SaveFormTempleteAsync(ft)).Result);
                    Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from [" + formName + "]")));   // 数据表已建

                    SL.FormTempleteSL got = Wait<SL.GetFormTempleteCompletedEventArgs>(h => client.GetFormTempleteCompleted += h, () => client.GetFormTempleteAsync(formID)).Result;
                    Assert.Equal(new object[] { formName, "#FF356AA0", "logo.png", 5.0, 2, 100.0 }, new object[] { got.FormName, got.BgColor, got.Images[0].ImgSource, got.Images[0].CanvasTop, got.Lines[0].StrokeThickness, got.Lines[0].X2 });
                    Assert.Equal(new[] { "lbl", "city", "days", "day" }, got.Controls.Select(c => c.ControlName));
                    SL.Controls city = got.Controls[1];
                    Assert.Equal(new object[] { "城市", "20", true, 120.0, "NotEmpty;;必填" }, new object[] { city.LableMessage, city.ColumnSize, city.IsNull, city.CanvasTop, city.Validate1 });
                    Assert.Equal(11, got.Controls[2].FontSize);

                    // FormEdit：填写并保存一条记录，再读回、修改
                    got.Controls[1].DefaultValue = "青岛";
                    got.Controls[2].DefaultValue = "3";
                    got.Controls[3].DefaultValue = "2024-05-01";
                    Assert.Equal("保存成功", Wait<SL.SaveFormContentCompletedEventArgs>(h => client.SaveFormContentCompleted += h,
                        () => client.SaveFormContentAsync(formName, got.Controls, "Sys", "HQ", "WeiFang", "WeiMan", "admin")).Result);
                    string id = (string)Scalar("select ID from [" + formName + "] where UserID='admin' and CorpID='HQ'");
                    var content = Wait<SL.GetFormContentCompletedEventArgs>(h => client.GetFormContentCompleted += h, () => client.GetFormContentAsync(id, formID)).Result;
                    Assert.Equal(new[] { id, "", "青岛", "3", "2024-05-01" }, content);   // 标签不填值
                    got.Controls[1].DefaultValue = "烟台";
                    Assert.Equal("修改成功", Wait<SL.UpdateFormContentCompletedEventArgs>(h => client.UpdateFormContentCompleted += h, () => client.UpdateFormContentAsync(formName, id, got.Controls)).Result);
                    Assert.Equal("烟台", Wait<SL.GetValueByIDCompletedEventArgs>(h => client.GetValueByIDCompleted += h, () => client.GetValueByIDAsync(formName, id, "city")).Result);
                }
                finally { listener.Close(); }
            }
        }
    }
}
