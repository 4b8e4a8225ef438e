// Stand-in for the Silverlight-only members of System.Windows (Application.RootVisual/Host/UnhandledException, Deployment, Dispatcher.BeginInvoke(Action), and App.InitializeComponent, which WPF generates only for a non-empty App.xaml): only what 002 and 001 call.
using System;
using System.Windows.Threading;

namespace System.Windows
{
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get { return Dispatcher.CurrentDispatcher; } }
    }

    public class SilverlightHost
    {
        public Content Content { get; } = new Content();
    }

    public class Content
    {
        public bool IsFullScreen { get; set; }
    }

    public static class SilverlightExtensions
    {
        static UIElement rootVisual;
        static EventHandler<ApplicationUnhandledExceptionEventArgs> unhandledException;
        static readonly SilverlightHost host = new SilverlightHost();

        public static DispatcherOperation BeginInvoke(this Dispatcher dispatcher, Action a) { return dispatcher.BeginInvoke(a); }

        extension(Application app)
        {
            public UIElement RootVisual { get { return rootVisual; } set { rootVisual = value; } }
            public SilverlightHost Host { get { return host; } }
            public EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException { get { return unhandledException; } set { unhandledException = value; } }
            public void InitializeComponent() { }
        }
    }
}
