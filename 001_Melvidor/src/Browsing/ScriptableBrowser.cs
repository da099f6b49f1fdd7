using System.Threading.Tasks;
using CefSharp;
using CefSharp.WinForms;
using App.Browser;

namespace Browsing;

/// <summary>
/// Represents a chromium web browser that implements the IBrowserControl interface.
/// </summary>
public class ScriptableBrowser : ChromiumWebBrowser, IBrowserControl
{
    /// <summary>
    /// Initializes a new instance of the ScriptableBrowser class with the specified URL.
    /// </summary>
    /// <param name="url">The URL to be loaded in the web browser.</param>
    public ScriptableBrowser(string url) : base(url)
    {
    }

    /// <summary>
    /// Executes the specified JavaScript code asynchronously in the main frame.
    /// </summary>
    /// <param name="script">The JavaScript code to execute.</param>
    /// <param name="args">Arguments to be passed to the JavaScript code.</param>
    public void ExecuteScriptAsync(string script, params object[] args)
    {
        // Runs the script in the main frame without waiting for it to finish or for any result.
        WebBrowserExtensions.ExecuteScriptAsync(this, script, args);
    }

    /// <summary>
    /// Evaluates a JavaScript asynchronously and returns the result as an object.
    /// </summary>
    /// <param name="script">The script to be executed.</param>
    /// <param name="args">The arguments to be passed to the script.</param>
    /// <returns>A Task representing the asynchronous operation.</returns>
    public async Task<object> EvaluateScriptAsync(string script, params object[] args)
    {
        // Awaits the script's response from the browser before producing the result.
        JavascriptResponse response = await WebBrowserExtensions.EvaluateScriptAsync(this, script, args);
        return response.Result;
    }

    /// <summary>
    /// Explicit implementation, so IBrowserControl callers reach the control's own Focus.
    /// </summary>
    bool IBrowserControl.Focus()
    {
        return Focus();
    }
}
