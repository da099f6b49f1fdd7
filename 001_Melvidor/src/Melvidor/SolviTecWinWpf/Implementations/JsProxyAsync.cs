/*
 * Connects one browser tab's JavaScript to .NET services. Calls from the page reach Invoke, which
 * looks up a controller by service name and runs the named function with the given parameters. In
 * the other direction, methods run scripts, Angular service calls or root-scope broadcasts in the
 * CefSharp browser, and marshal clipboard and shutdown work onto the UI thread. The explicit
 * IWebBridge members forward to the base-class members of the same name.
 */
namespace Melvidor.SolviTecWinWpf.Implementations
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Threading;
    using CefSharp.WinForms;
    using CefSharp;
    using Newtonsoft.Json;
    using Melvidor.View;
    using Melvidor.Shared.Implementations.Library;
    using Melvidor.SharedWin.Abstracts;
    using global::WebBridge;
    using global::Tabs;
    using global::BrowserExtensions;

    public class JsProxyAsync : BaseJsProxyAsync, IWebBridge
    {
        public JsProxyAsync(ChromiumWebBrowser browser, string startState, string startFunction, TabManagerBase tabsController, int tabStateIndex, IServiceProvider serviceProvider)
            : base(browser, startState, startFunction, tabsController, tabStateIndex, serviceProvider)
        {
        }

        /// <summary>
        /// The controller is resolved on every call, and this bridge is passed so the controller
        /// can call back into the same tab.
        /// </summary>
        protected override object Invoke(string service, string function, Dictionary<string, object> paramsDictionary) => ControllerResolver.GetService(service, this).Invoke(function, paramsDictionary);

        // Executes javascript script inside the browser.
        public void InvokeJs(string script)
        {
            // A script sent before the browser finishes initializing is dropped, not queued.
            if (Browser.IsBrowserInitialized)
            {
                Browser.ExecuteScriptAsync(script);
            }
        }

        // Executes javascript script inside the browser and waits for the end of execution.
        public async void InvokeJsSync(string script)
        {
            // Like InvokeJs, this does nothing until the browser is initialized.
            if (Browser.IsBrowserInitialized)
            {
                JavascriptResponse result = await Browser.EvaluateScriptAsync(script);
            }
        }


        // Executes angular method inside the browser.
        public void InvokeAngularJs(string serviceName, string functionName, params object[] args) => WebBrowserScriptExtensions.ExecuteScript(Browser, serviceName, functionName, args);

        /// <summary>
        /// Broadcasts through the Angular root scope: the "$broadcast" function of "MainRootScope"
        /// receives the event name and the JSON string as its two arguments.
        /// </summary>
        public void FireEvent(string eventName, string jsonArgs) => WebBrowserScriptExtensions.ExecuteScript(Browser, "MainRootScope", "$broadcast", new object[] { eventName, jsonArgs });

        public void CloseApp()
        {
            // The checks run on a thread-pool task. Shutdown is sent back through the application
            // Dispatcher, at Background priority, so it runs after higher-priority work already
            // queued on the UI thread.
            Task.Factory.StartNew(() =>
            {
                // All three conditions must hold, debug mode enabled, all tabs saved and no
                // unsaved tabs; otherwise the call does nothing.
                if (ApplicationState.IsDebugModeEnabled() && TabsController.AreAllTabsSaved() && !TabsController.HasUnsavedTabs())
                {
                    // Close the app
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Application.Current.Shutdown();
                    }, DispatcherPriority.Background);
                }
            });
        }

        public void SaveToClipboard(string data)
        {
            // WPF clipboard access needs an STA thread, so the call is moved onto the main thread.
            InvokeOnMainThread(() =>
            {
                Clipboard.SetText(data);
            });
        }

        /// <summary>
        /// Each explicit member below exposes a base-class member through IWebBridge without
        /// changing its behavior.
        /// </summary>
        object IWebBridge.Query(string service, string function, Dictionary<string, object> paramsDictionary) => Query(service, function, paramsDictionary);

        StringBuilder IWebBridge.StartAngularString(string serviceName, string functionName) => StartAngularString(serviceName, functionName);

        void IWebBridge.OpenLibrary() => OpenLibrary();

        void IWebBridge.OpenZCode(string path) => OpenZCode(path);

        void IWebBridge.OpenProject(string path) => OpenProject(path);

        void IWebBridge.LoadFile(string path) => LoadFile(path);

        void IWebBridge.LoadModelsOnPrinter(List<string> files, string printerId) => LoadModelsOnPrinter(files, printerId);

        void IWebBridge.SetTabTitleAsync(string text) => SetTabTitleAsync(text);

        void IWebBridge.SetTabTitleEdited(bool edited) => SetTabTitleEdited(edited);

        void IWebBridge.SavedTabsPlusPlus() => SavedTabsPlusPlus();

        void IWebBridge.FocusActiveBrowser() => FocusActiveBrowser();

        void IWebBridge.FocusActiveBrowserAndExecuteAngularScriptAsync(string serviceName, string functionName) => FocusActiveBrowserAndExecuteAngularScriptAsync(serviceName, functionName);

        string IWebBridge.GetStartState() => GetStartState();

        string IWebBridge.GetStartFunction() => GetStartFunction();

        int IWebBridge.GetTabStateIndex() => GetTabStateIndex();

        void IWebBridge.InvokeOnMainThread(Action callback) => InvokeOnMainThread(callback);

        void IWebBridge.CloseCurrentTab(bool skip) => CloseCurrentTab(skip);

        void IWebBridge.CloseTabAsync(int tabId) => CloseTabAsync(tabId);

        void IWebBridge.CloseAllTabs(bool closeApp) => CloseAllTabs(closeApp);

        void IWebBridge.ExecuteScriptAllTab(string serviceName, string functionName) => ExecuteScriptAllTab(serviceName, functionName);

        void IWebBridge.StopClosing() => StopClosing();

        void IWebBridge.SetUseCloud(bool useCloud, bool skipDoNotShow = false) => SetUseCloud(useCloud, skipDoNotShow);

        void IWebBridge.OpenLoginScreen() => OpenLoginScreen();

        void IWebBridge.ExecuteDelayedScripts() => ExecuteDelayedScripts();
    }
}
