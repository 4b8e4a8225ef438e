// Stand-in for Silverlight's System.Windows.Browser (the HTML bridge), which has no WPF/.NET Framework twin: only the members 002 and 001 call.
using System;
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlDocument Document { get; } = new HtmlDocument();
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlDocument
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
        public bool AttachEvent(string eventName, EventHandler<HtmlEventArgs> handler) { return true; }
    }

    public class HtmlWindow
    {
        public object Eval(string code) { return null; }
    }

    public class HtmlEventArgs : EventArgs
    {
        public void PreventDefault() { }
    }

    public class HtmlPopupWindowOptions { }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ScriptableMemberAttribute : Attribute { }
}
