using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Diagnostics;
using CrmWinSLLib;

namespace CrmWinSLLib
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // A missing "Type" is read as null. Any value other than
            // "edit" opens the builder.
            string type;
            HtmlPage.Document.QueryString.TryGetValue("Type", out type);
            if (type == "temp")
            {
                this.RootVisual = new FormBuilder();
            }
            else if(type == "edit")
            {
                this.RootVisual = new FormEdit();
            }
            else
            {
                this.RootVisual = new FormBuilder();
            }
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // a ChildWindow control.
            if (!Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                // For production applications this error handling should be replaced with something that will 
                // report the error to the website and stop the application.
                e.Handled = true;
                // The report is deferred through the dispatcher so the DOM call runs outside the
                // handler that raised the exception.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes and CRLF are replaced so the message fits inside the double-quoted
                // JavaScript string literal built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                // Raises the error as a JavaScript exception in the hosting page; any failure
                // while doing so is swallowed.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
