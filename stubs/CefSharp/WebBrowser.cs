// Stand-in for CefSharp's browser-facing API (IWebBrowser, frames, script calls, the JavaScript
// object repository). Nothing is rendered and no script runs: a frame records every script it is
// asked to run, and the repository holds the objects bound to it so that they can be called as a
// page would call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IWebBrowser
    {
        bool IsBrowserInitialized { get; }

        IJavascriptObjectRepository JavascriptObjectRepository { get; }

        IBrowser GetBrowser();
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }
    }

    public interface IFrame
    {
        string Url { get; }

        void ExecuteJavaScriptAsync(string code);

        Task<JavascriptResponse> EvaluateScriptAsync(string script);
    }

    public class JavascriptResponse
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public object Result { get; set; }
    }

    /// <summary>A function the page hands to a bound object; calling it runs page script.</summary>
    public interface IJavascriptCallback : IDisposable
    {
        Task<JavascriptResponse> ExecuteAsync(params object[] parms);
    }

    public class BindingOptions
    {
        public bool CamelCaseJavascriptNames { get; set; } = true;

        public ModelBinding.IBinder Binder { get; set; }
    }

    public interface IJavascriptObjectRepository
    {
        void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null);

        /// <summary>The object bound under the name, as the page reaches it; null when none is.</summary>
        object GetBoundObject(string name);
    }

    public class JavascriptObjectRepository : IJavascriptObjectRepository
    {
        private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();

        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            lock (_objects)
            {
                if (_objects.ContainsKey(name))
                    throw new ArgumentException("An object is already bound under the name " + name + ".", nameof(name));
                _objects[name] = objectToBind ?? throw new ArgumentNullException(nameof(objectToBind));
            }
        }

        public object GetBoundObject(string name)
        {
            lock (_objects)
                return _objects.TryGetValue(name, out var value) ? value : null;
        }
    }

    /// <summary>The page's main frame: it runs nothing and keeps every script it is given, in order.</summary>
    public class Frame : IFrame
    {
        private readonly List<string> _scripts = new List<string>();

        public string Url { get; internal set; }

        public IReadOnlyList<string> ExecutedScripts
        {
            get
            {
                lock (_scripts)
                    return _scripts.ToList();
            }
        }

        public void ExecuteJavaScriptAsync(string code)
        {
            lock (_scripts)
                _scripts.Add(code);
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            ExecuteJavaScriptAsync(script);
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "No script engine: the browser stand-in runs no script." });
        }
    }

    public class Browser : IBrowser
    {
        public IFrame MainFrame { get; } = new Frame();
    }

    public static class WebBrowserExtensions
    {
        public static void ExecuteScriptAsync(this IWebBrowser browser, string script)
        {
            browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync(script);
        }

        /// <summary>Calls a page function with the arguments written as script literals: f("a", 1, true).</summary>
        public static void ExecuteScriptAsync(this IWebBrowser browser, string methodName, params object[] args)
        {
            browser.ExecuteScriptAsync(CallScript(methodName, args));
        }

        public static Task<JavascriptResponse> EvaluateScriptAsync(this IWebBrowser browser, string script)
        {
            return browser.GetBrowser().MainFrame.EvaluateScriptAsync(script);
        }

        public static Task<JavascriptResponse> EvaluateScriptAsync(this IWebBrowser browser, string methodName, params object[] args)
        {
            return browser.EvaluateScriptAsync(CallScript(methodName, args));
        }

        /// <summary>Developer tools need a rendering browser; the stand-in has none to show.</summary>
        public static void ShowDevTools(this IWebBrowser browser)
        {
        }

        private static string CallScript(string methodName, object[] args)
        {
            return methodName + "(" + string.Join(", ", (args ?? Array.Empty<object>()).Select(Literal)) + ");";
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case null:
                    return "null";
                case bool b:
                    return b ? "true" : "false";
                case string s:
                    var sb = new StringBuilder("\"");
                    foreach (char c in s)
                    {
                        if (c == '"' || c == '\\')
                            sb.Append('\\').Append(c);
                        else if (c < ' ')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                    }
                    return sb.Append('"').ToString();
                case IFormattable f:
                    return f.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return Literal(value.ToString());
            }
        }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading)
        {
            IsLoading = isLoading;
        }

        public bool IsLoading { get; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public string FailedUrl { get; set; }
    }
}

namespace CefSharp.ModelBinding
{
    /// <summary>Turns page values into the parameter types of a bound object's methods.</summary>
    public interface IBinder
    {
    }

    public class DefaultBinder : IBinder
    {
    }
}
