/*
 * JsProxyAsync connects a CefSharp browser tab to the desktop host. Calls arriving from script are
 * dispatched by service name to a resolved controller. Calls going the other way run raw script or
 * Angular service functions in the page. CloseApp and SaveToClipboard move work onto the WPF
 * dispatcher. Each explicit JsInteropProxy member forwards to the class or base member of the same
 * name, because explicit implementations cannot be called by simple name.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Melvidor.Log.Abstracts;
using Melvidor.SharedWin.Abstracts;
using Melvidor.Wpf.DependencyInjection.Interfaces;
using Melvidor.SolviTecWinWpf.Extensions;
using Melvidor.SolviTecWinWpf.Interfaces;

namespace Melvidor.SolviTecWinWpf.Implementations
{
    public class JsProxyAsync : BaseJsProxyAsync, JsInteropProxy
    {
        /// <summary>
        /// All tab state, including the start state and function, controller and tab index, is
        /// handed to the base class unchanged.
        /// </summary>
        public JsProxyAsync(ChromiumWebBrowser browser, string startState, string startFunction, QueueProcessor tabsController, int tabStateIndex, IServiceProvider serviceProvider)
            : base(browser, startState, startFunction, tabsController, tabStateIndex, serviceProvider)
        { }

        /// <summary>
        /// The controller for the service name is looked up with this proxy as context, and its
        /// result for the named function is returned as is.
        /// </summary>
        protected override object Invoke(string service, string function, Dictionary<string, dynamic> paramsDictionary)
        {
            return ControllerResolver.GetService(service, this).Invoke(function, paramsDictionary);
        }

        /// <summary>
        /// This is fire-and-forget: if the browser is not initialized, the script is silently
        /// dropped and nothing is returned.
        /// </summary>
        public void InvokeJs(string script)
        {
            if (Browser.IsBrowserInitialized)
                Browser.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Because the method is async void, control returns to the caller at the first await, and
        /// the caller cannot observe when evaluation completes.
        /// </summary>
        public async void InvokeJsSync(string script)
        {
            if (!Browser.IsBrowserInitialized)
                return;

            var response = await Browser.EvaluateScriptAsync(script);
        }

        /// <summary>
        /// Arguments are passed to AngularInvoker as given, so the argument count must match what
        /// the page function expects.
        /// </summary>
        public void InvokeAngularJs(string serviceName, string functionName, params dynamic[] args)
        {
            AngularInvoker.Invoke(Browser, serviceName, functionName, args);
        }

        /// <summary>
        /// The event name and its JSON payload become the two arguments of one fixed Angular
        /// service and function pair.
        /// </summary>
        public void FireEvent(string eventName, string jsonArgs)
        {
            AngularInvoker.Invoke(Browser, "!0CBru$zckDp1zSDHTneu", "!txxfAQC$stuOdx#YChhr", new object[] { eventName, jsonArgs });
        }

        /// <summary>
        /// The checks run on a background task. Shutdown happens only when cloud is enabled, tabs
        /// are managed and no booster is open; otherwise the call does nothing.
        /// </summary>
        public void CloseApp()
        {
            Task.Factory.StartNew(() =>
            {
                if (ApplicationState.IsCloudEnabled() && TabsController.TabsManaged() && !TabsController.IsOpenedBooster())
                {
                    // Application.Shutdown must run on the UI thread, so it is queued to the
                    // dispatcher at Background priority.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => Application.Current.Shutdown()));
                }
            });
        }

        public void SaveToClipboard(string data)
        {
            // WPF Clipboard access needs the STA UI thread, so the call is marshalled there.
            InvokeOnMainThread(() => Clipboard.SetText(data));
        }

        StringBuilder JsInteropProxy.StartAngularString(string serviceName, string functionName)
        {
            return StartAngularString(serviceName, functionName);
        }

        void JsInteropProxy.OpenLibrary()
        {
            OpenLibrary();
        }

        void JsInteropProxy.OpenZCode(string path)
        {
            OpenZCode(path);
        }

        void JsInteropProxy.OpenProject(string path)
        {
            OpenProject(path);
        }

        void JsInteropProxy.SetTabTitleAsync(string text)
        {
            SetTabTitleAsync(text);
        }

        void JsInteropProxy.SetTabTitleEdited(bool edited)
        {
            SetTabTitleEdited(edited);
        }

        void JsInteropProxy.SavedTabsPlusPlus()
        {
            SavedTabsPlusPlus();
        }

        void JsInteropProxy.FocusActiveBrowser()
        {
            FocusActiveBrowser();
        }

        void JsInteropProxy.FocusActiveBrowserAndExecuteAngularScriptAsync(string serviceName, string functionName)
        {
            FocusActiveBrowserAndExecuteAngularScriptAsync(serviceName, functionName);
        }

        string JsInteropProxy.GetStartState()
        {
            return GetStartState();
        }

        string JsInteropProxy.GetStartFunction()
        {
            return GetStartFunction();
        }

        int JsInteropProxy.GetTabStateIndex()
        {
            return GetTabStateIndex();
        }

        /// <summary>
        /// Callers on browser or worker threads use this to reach UI-thread-only APIs.
        /// </summary>
        void JsInteropProxy.InvokeOnMainThread(Action callback)
        {
            InvokeOnMainThread(callback);
        }

        void JsInteropProxy.CloseCurrentTab(bool skip)
        {
            CloseCurrentTab(skip);
        }

        void JsInteropProxy.CloseTabAsync(int tabId)
        {
            CloseTabAsync(tabId);
        }

        /// <summary>
        /// Whether the application itself closes after the tabs is decided by the closeApp flag.
        /// </summary>
        void JsInteropProxy.CloseAllTabs(bool closeApp)
        {
            CloseAllTabs(closeApp);
        }

        void JsInteropProxy.ExecuteScriptAllTab(string serviceName, string functionName)
        {
            ExecuteScriptAllTab(serviceName, functionName);
        }

        void JsInteropProxy.StopClosing()
        {
            StopClosing();
        }

        /// <summary>
        /// Both flags are passed through to the base cloud setting unchanged.
        /// </summary>
        void JsInteropProxy.SetUseCloud(bool useCloud, bool skipDoNotShow)
        {
            SetUseCloud(useCloud, skipDoNotShow);
        }

        void JsInteropProxy.OpenLoginScreen()
        {
            OpenLoginScreen();
        }
    }
}
