/*
 * Calls window.engine.mainApps.<obj>.<functionName> with the given arguments in a CefSharp page,
 * with or without its result, and only when the browser is initialized and has a main frame.
 */
using CefSharp;
using System.Threading.Tasks;

namespace BrowserExtensions
{
    public static class WebBrowserScriptExtensions
    {
        public static void ExecuteScript(this IWebBrowser web, string obj, string functionName, params object[] args)
        {
            if (web?.IsBrowserInitialized == true && web.GetBrowser().MainFrame != null)
            {
                web.ExecuteScriptAsync("window.engine.mainApps." + obj + "." + functionName, args);
            }
        }

        public static Task<JavascriptResponse> EvaluateScript(this IWebBrowser web, string obj, string functionName, params object[] args)
        {
            // When the browser is not ready this returns null instead of a task, so a caller must
            // check for null before awaiting.
            return web?.IsBrowserInitialized == true && web.GetBrowser().MainFrame != null ? web.EvaluateScriptAsync("window.engine.mainApps." + obj + "." + functionName, args) : null;
        }
    }
}
