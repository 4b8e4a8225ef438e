using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using CrmWinSLLib.SLService;
using Xunit;

namespace CrmWinSLLib.Tests
{
    // 002 自己的代理 Service1SoapClient 的线路格式：对一个按 ASMX（SOAP 1.1, tempuri.org）回应的本地 HTTP 端点调用
    public class ServiceProxyTests
    {
        [Fact]
        public void GetFormTemplete_And_SaveFormContent_OverSoap11()
        {
            string url = "http://127.0.0.1:18613/SLService/Service1.asmx";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18613/SLService/");
            listener.Start();
            string action = null, request = null;
            var server = new Thread(() =>
            {
                for (int n = 0; n < 2; n++)
                {
                    var ctx = listener.GetContext();
                    action = ctx.Request.Headers["SOAPAction"];
                    request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    string body = action.Contains("GetFormTemplete")
                        ? "<GetFormTempleteResponse xmlns=\"http://tempuri.org/\"><GetFormTempleteResult><BgColor>#FF356AA0</BgColor><Controls><Controls><CanvasLeft>10</CanvasLeft><CanvasTop>20</CanvasTop><ControlName>c1</ControlName><ControlType>LabelText</ControlType><IsNull>true</IsNull><LableMessage>姓名</LableMessage><Validate1>NotEmpty;;必填</Validate1></Controls></Controls><FormID>f1</FormID><FormName>请假单</FormName><Images /><Lines><LineSL><StrokeThickness>2</StrokeThickness><X2>100</X2></LineSL></Lines></GetFormTempleteResult></GetFormTempleteResponse>"
                        : "<SaveFormContentResponse xmlns=\"http://tempuri.org/\"><SaveFormContentResult>保存成功</SaveFormContentResult></SaveFormContentResponse>";
                    byte[] b = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                }
            });
            server.Start();
            try
            {
                var sls = new Service1SoapClient(new BasicHttpBinding(), new EndpointAddress(url));
                var done = new AutoResetEvent(false);
                GetFormTempleteCompletedEventArgs got = null;
                sls.GetFormTempleteCompleted += (s, e) => { got = e; done.Set(); };
                sls.GetFormTempleteAsync("f1");
                Assert.True(done.WaitOne(20000));
                Assert.Equal("\"http://tempuri.org/GetFormTemplete\"", action);
                Assert.Contains("xmlns=\"http://tempuri.org/\"><formID>f1</formID></GetFormTemplete>", request);
                var ft = got.Result;
                Assert.Equal("请假单", ft.FormName);
                Assert.Equal("姓名", ft.Controls[0].LableMessage);
                Assert.Equal(20, ft.Controls[0].CanvasTop);
                Assert.True(ft.Controls[0].IsNull);
                Assert.Empty(ft.Images);
                Assert.Equal(2, ft.Lines[0].StrokeThickness);

                SaveFormContentCompletedEventArgs saved = null;
                sls.SaveFormContentCompleted += (s, e) => { saved = e; done.Set(); };
                sls.SaveFormContentAsync("请假单", ft.Controls, "1", "2", "3", "4", "5");
                Assert.True(done.WaitOne(20000));
                Assert.Equal("保存成功", saved.Result);
                Assert.Contains("<formName>请假单</formName><controls><Controls>", request);
                Assert.Contains("<LableMessage>姓名</LableMessage>", request);
                Assert.Contains("</controls><appId>1</appId><CorpId>2</CorpId><bID>3</bID><DID>4</DID><userID>5</userID></SaveFormContent>", request);
            }
            finally { listener.Close(); }
        }
    }
}
