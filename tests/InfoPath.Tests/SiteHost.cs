using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;

namespace InfoPath.Tests
{
    /// <summary>
    /// Runs code inside an ASP.NET application domain over the assembled site (the build's site folder).
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        static SiteHost host;

        static string TestBin
        {
            get { return Path.GetDirectoryName(new Uri(typeof(SiteHost).Assembly.CodeBase).LocalPath); }
        }

        public static string SiteDir
        {
            get
            {
                string dir = TestBin;
                while (!File.Exists(Path.Combine(dir, "Suite.sln"))) dir = Path.GetDirectoryName(dir);
                string slot = Environment.GetEnvironmentVariable("BUILD_SLOT");
                return Path.Combine(dir, string.IsNullOrEmpty(slot) ? "site" : "site-" + slot);
            }
        }

        /// <summary>The shared host; the test assembly and its dependencies are copied into the site's bin first.</summary>
        public static SiteHost Instance
        {
            get
            {
                lock (typeof(SiteHost))   // test classes run in parallel: one host, copied once
                if (host == null)
                {
                    string bin = Path.Combine(SiteDir, "bin");
                    foreach (string f in Directory.GetFiles(TestBin, "*.dll"))
                        if (!File.Exists(Path.Combine(bin, Path.GetFileName(f))) || Path.GetFileName(f) == "InfoPath.Tests.dll")
                            File.Copy(f, Path.Combine(bin, Path.GetFileName(f)), true);
                    host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", SiteDir);
                }
                return host;
            }
        }

        public override object InitializeLifetimeService() { return null; }

        /// <summary>A real request of the site, markup and all: returns the status line and body.</summary>
        public string Request(string page, string query)
        {
            StringWriter writer = new StringWriter();
            Worker worker = new Worker(page, query ?? "", writer);
            HttpRuntime.ProcessRequest(worker);
            return worker.Status + "\n" + (worker.Location != null ? "Location: " + worker.Location + "\n" : "") + writer;
        }

        /// <summary>A real POST of the site (e.g. a SOAP call to an .asmx): returns the status, the response content type and body.</summary>
        public string[] Post(string page, string contentType, string soapAction, byte[] body)
        {
            StringWriter writer = new StringWriter();
            Worker worker = new Worker(page, "", writer) { Body = body, ContentType = contentType, SoapAction = soapAction };
            HttpRuntime.ProcessRequest(worker);
            return new[] { worker.Status.ToString(), worker.ResponseType, writer.ToString() };
        }

        /// <summary>Runs a static test body (type and method name) inside the site's domain.</summary>
        public void Run(Type type, string method)
        {
            try { type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null); }
            catch (TargetInvocationException e) { throw new Exception(e.InnerException.ToString()); }
        }

        class Worker : SimpleWorkerRequest
        {
            public int Status;
            public string Location;
            public Worker(string page, string query, TextWriter output) : base(page, query, output) { path = page.TrimStart('/'); }
            // Mono's SimpleWorkerRequest takes what follows the first '/' of page as path info: a page in a folder keeps its whole path.
            readonly string path;
            public override string GetFilePath() { return "/" + path; }
            public override string GetUriPath() { return "/" + path; }
            public override string GetPathInfo() { return ""; }
            public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, path); }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override void SendKnownResponseHeader(int index, string value)
            {
                if (index == HeaderLocation) Location = value;
                if (index == HeaderContentType) ResponseType = value;
            }
            // A POST: the body and its headers
            public byte[] Body;
            public string ContentType, SoapAction, ResponseType;
            public override string GetHttpVerbName() { return Body == null ? base.GetHttpVerbName() : "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                if (Body != null && index == HeaderContentType) return ContentType;
                if (Body != null && index == HeaderContentLength) return Body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
            public override string GetUnknownRequestHeader(string name) { return name == "SOAPAction" ? SoapAction : base.GetUnknownRequestHeader(name); }
            public override string[][] GetUnknownRequestHeaders() { return SoapAction == null ? base.GetUnknownRequestHeaders() : new[] { new[] { "SOAPAction", SoapAction } }; }
            public override byte[] GetPreloadedEntityBody() { return Body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return Body != null; }
        }

        /// <summary>
        /// A page's code-behind as ASP.NET would join it for a request: every declared control field holds an
        /// instance of its type with that ID (user controls filled the same way), the request has a session,
        /// and HttpContext.Current is set. With markup, the page is the class compiled from its .aspx and its control tree
        /// is built from the markup first (grid columns, list items and templates as written).
        /// </summary>
        public static T Page<T>(string path, string query, IDictionary session, bool markup = false, byte[] body = null, string contentType = null) where T : Page, new()
        {
            HttpContext context = new HttpContext(new Worker(path.TrimStart('/'), query ?? "", new StringWriter()) { Body = body, ContentType = contentType });
            HttpSessionStateContainer container = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, container);
            if (session != null)
                foreach (DictionaryEntry e in session) context.Session[(string)e.Key] = e.Value;
            HttpContext.Current = context;
            T page = markup ? (T)BuildManager.CreateInstanceFromVirtualPath("~/" + path.TrimStart('/'), typeof(T)) : new T();
            context.Handler = page;
            foreach (string name in new[] { "_context", "_request", "_response" })
            {
                FieldInfo f = typeof(Page).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) f.SetValue(page, name == "_context" ? (object)context : name == "_request" ? (object)context.Request : context.Response);
            }
            if (markup) page.GetType().GetMethod("FrameworkInitialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
            if (body != null) typeof(Page).GetField("isPostBack", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, true);   // a POST (e.g. FileUpload reads posted files only on a postback)
            Fill(page, page);
            return page;
        }

        static void Fill(Control owner, Control container)
        {
            for (Type t = owner.GetType(); t != typeof(Page) && t != typeof(UserControl) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(Control).IsAssignableFrom(f.FieldType) || f.GetValue(owner) != null || f.FieldType.IsAbstract || f.FieldType.GetConstructor(Type.EmptyTypes) == null) continue;
                    Control c = (Control)Activator.CreateInstance(f.FieldType);
                    c.ID = f.Name;
                    f.SetValue(owner, c);
                    container.Controls.Add(c);
                    if (c is UserControl) Fill(c, c);
                }
        }

        /// <summary>The session a login as the seeded administrator leaves, as _Default.Btlogin_Click sets it.</summary>
        public static Hashtable AdminSession()
        {
            InfoPath.Entity.Employee employee = new InfoPath.Entity.Employee();
            employee.Login("admin", "admin123", "Sys");
            return new Hashtable {
                { "Langs", CrmWinWebLib.Constants.Langs.GetLang("1") }, { "App", "Sys$系统管理" }, { "UserCode", employee.UserCode }, { "EmployeeCode", employee.EmployeeCode },
                { "Name", employee.Name }, { "CorpID", employee.CorpID }, { "BranchID", employee.BranchID }, { "DeptID", employee.DeptID },
                { "Css", employee.GetEmployeeCss() }, { "PageSize", employee.PageSize }, { "PagerButtons", employee.PageButtons }, { "Employee", employee } };
        }

        /// <summary>A declared field (control) of a page or control.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        /// <summary>Calls a handler (or private step) of the page or control, as the markup wires it; the markup class's bases are searched too.</summary>
        public static void Call(object target, string handler)
        {
            MethodInfo m = null;
            for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { target, EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }
}
