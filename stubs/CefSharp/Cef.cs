// Stand-in for CefSharp's global entry points (Cef, CefSharpSettings, the cookie manager).
// CefSharp (Chromium) is not served by any registry and a browser engine is not rebuilt here:
// this stand-in starts no browser process, renders nothing and runs no script; it keeps the
// settings, cookies and bound objects it is handed so that the program's code runs.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public static class Cef
    {
        private static readonly CookieManager GlobalCookies = new CookieManager();

        public static bool IsInitialized { get; private set; }

        public static void EnableHighDPISupport()
        {
        }

        public static bool Initialize(CefSettingsBase settings, bool performDependencyCheck, object browserProcessHandler)
        {
            if (IsInitialized)
                throw new InvalidOperationException("Cef.Initialize may be called once only.");
            IsInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }

        public static ICookieManager GetGlobalCookieManager() => GlobalCookies;
    }

    public static class CefSharpSettings
    {
        public static bool WcfEnabled { get; set; }

        public static bool ConcurrentTaskExecution { get; set; }

        public static bool LegacyJavascriptBindingEnabled { get; set; }
    }

    public enum LogSeverity
    {
        Default,
        Verbose,
        Info,
        Warning,
        Error,
        Fatal,
        Disable = 99
    }

    public enum CefState
    {
        Default,
        Enabled,
        Disabled
    }

    public abstract class CefSettingsBase
    {
        public string UserAgent { get; set; }

        public string CachePath { get; set; }

        public LogSeverity LogSeverity { get; set; }

        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    public class Cookie
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Domain { get; set; }

        public bool HttpOnly { get; set; }

        public DateTime? Expires { get; set; }
    }

    public interface ICookieManager
    {
        bool SetCookie(string url, Cookie cookie);

        bool DeleteCookies(string url = null, string name = null);
    }

    /// <summary>Keeps the cookies set for each URL in memory; a null url or name deletes all.</summary>
    internal class CookieManager : ICookieManager
    {
        private readonly List<KeyValuePair<string, Cookie>> _cookies = new List<KeyValuePair<string, Cookie>>();

        public bool SetCookie(string url, Cookie cookie)
        {
            lock (_cookies)
            {
                _cookies.RemoveAll(c => c.Key == url && c.Value.Name == cookie.Name);
                _cookies.Add(new KeyValuePair<string, Cookie>(url, cookie));
            }
            return true;
        }

        public bool DeleteCookies(string url = null, string name = null)
        {
            lock (_cookies)
                return _cookies.RemoveAll(c => (url == null || c.Key == url) && (name == null || c.Value.Name == name)) > 0;
        }
    }
}

namespace CefSharp.DevTools
{
    /// <summary>
    /// The program imports CefSharp.DevTools and uses none of its types; a namespace of a
    /// referenced assembly exists only through a type, hence this one.
    /// </summary>
    internal static class DevToolsNamespace
    {
    }
}
