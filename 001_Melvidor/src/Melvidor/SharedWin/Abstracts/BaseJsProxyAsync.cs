using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;
using CefSharp;
using CefSharp.WinForms;
using Microsoft.Extensions.DependencyInjection;
using App.Project.Commands;
using App.State;
using ServiceLocation;
using Tabs;

namespace Melvidor.SharedWin.Abstracts
{
    /// <summary>
    /// Base for the object a browser tab exposes to its page scripts. Each public method is
    /// callable from the page; derived classes route generic service calls through Invoke.
    /// </summary>
    public abstract class BaseJsProxyAsync
    {
        protected readonly IServiceLocator ControllerResolver;
        protected readonly IApplicationContext ApplicationState;
        protected readonly TabManagerBase TabsController;
        protected readonly ChromiumWebBrowser Browser;
        private readonly string _startState;
        private readonly string _startFunction;
        private readonly int _tabStateIndex;
        private readonly IServiceProvider _serviceProvider;

        /// <summary>
        /// Handles a service call coming from the page
        /// </summary>
        /// <param name="service">Angular service</param>
        /// <param name="function">Service method</param>
        /// <param name="paramsDictionary">Dictionary with parameters</param>
        /// <returns>Result</returns>
        protected abstract object Invoke(string service, string function, Dictionary<string, object> paramsDictionary);

        /// <summary>
        /// Locator and application context are resolved here, so construction fails if either is
        /// not registered in the service provider.
        /// </summary>
        protected BaseJsProxyAsync(ChromiumWebBrowser browser, string startState, string startFunction,
            TabManagerBase tabsController, int tabStateIndex, IServiceProvider serviceProvider)
        {
            ControllerResolver = serviceProvider.GetRequiredService<IServiceLocator>();
            ApplicationState = serviceProvider.GetRequiredService<IApplicationContext>();
            TabsController = tabsController;
            Browser = browser;
            _serviceProvider = serviceProvider;
            _startState = startState;
            _startFunction = startFunction;
            _tabStateIndex = tabStateIndex;
        }

        /// <summary>
        /// Angular can invoke it
        /// </summary>
        /// <param name="service">Angular service</param>
        /// <param name="function">Service method</param>
        /// <param name="paramsDictionary">ExpandoObject parameter dictionary</param>
        /// <returns>Result</returns>
        public object Query(string service, string function, ExpandoObject paramsDictionary = null)
        {
            // A null ExpandoObject becomes an empty dictionary, so Invoke never receives null from
            // this overload.
            return Invoke(service, function, ToDictionary(paramsDictionary));
        }

        /// <summary>
        /// Angular can invoke it
        /// </summary>
        /// <param name="service">Angular service</param>
        /// <param name="function">Service method</param>
        /// <param name="paramsDictionary">ExpandoObject parameter dictionary</param>
        /// <returns>Result</returns>
        public object Query(string service, string function, Dictionary<string, object> paramsDictionary = null)
        {
            // Unlike the ExpandoObject overload, this passes the dictionary through unchanged, so
            // Invoke may receive null.
            return Invoke(service, function, paramsDictionary);
        }

        /// <summary>
        /// Angular can invoke it
        /// Allow executing a delayed js script when page finish loading
        /// </summary>
        public void ExecuteDelayedScripts()
        {
            // The -1 is passed as is to FlushPendingScripts; what it selects is decided by the tab
            // manager.
            InvokeOnMainThread(() => TabsController.FlushPendingScripts(-1));
        }

        /// <summary>
        /// Build Angular command
        /// </summary>
        /// <param name="serviceName">Service name</param>
        /// <param name="functionName">Function name</param>
        /// <returns></returns>
        public StringBuilder StartAngularString(string serviceName, string functionName)
        {
            // Builds a call into the Angular injector of the element marked ui-view, e.g.
            // ("printService", "refresh") gives
            // angular.element(document.querySelector('[ui-view]')).injector().get('printService').refresh();.
            // Names are inserted unescaped, so they must not contain quotes.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("angular.element(document.querySelector('[ui-view]')).injector().get('");
            stringBuilder.Append(serviceName);
            stringBuilder.Append("').");
            stringBuilder.Append(functionName);
            stringBuilder.Append("();");

            return stringBuilder;
        }

        /// <summary>
        /// Angular can invoke it
        /// Open library page
        /// </summary>
        public void OpenLibrary()
        {
            TabsController.GoToHomeTab();
        }

        /// <summary>
        /// Angular can invoke it
        /// Open ZCode page
        /// </summary>
        /// <param name="path">Absolute project file path</param>
        public void OpenZCode(string path)
        {
            TabsController.OpenFileByPath(path);
        }

        /// <summary>
        /// Angular can invoke it
        /// Open project
        /// </summary>
        /// <param name="path">Absolute project file path</param>
        public void OpenProject(string path)
        {
            // With no path, the user is asked to pick one on the main thread; the lambda writes
            // the chosen path back into the captured variable.
            if (path == null)
            {
                TabsController.InvokeOnMainThread(() =>
                {
                    IProjectCommands projectCommands = _serviceProvider.GetRequiredService<IProjectCommands>();
                    path = projectCommands.BrowseForImport();
                });
            }

            // Covers a cancelled dialog: the browse result may be null, and then nothing is
            // opened.
            if (path == null)
            {
                return;
            }

            TabsController.OpenProject(path);
        }

        /// <summary>
        /// Angular can invoke it
        /// </summary>
        /// <param name="text">New text/project name</param>
        public void SetTabTitleAsync(string text)
        {
            // Always acts on the tab this proxy was built for, not the tab that is currently
            // active.
            TabsController.RenameTab(_tabStateIndex, text);
        }

        /// <summary>
        /// Mark the tab as edited or not
        /// </summary>
        /// <param name="edited">Flag</param>
        public void SetTabTitleEdited(bool edited)
        {
            TabsController.SetTabEdited(_tabStateIndex, edited);
        }

        /// <summary>
        /// Close current tab
        /// </summary>
        /// <param name="save">Save changes</param>
        public void CloseCurrentTab(bool save)
        {
            TabsController.ConfirmCloseTab(save);
        }

        /// <summary>
        /// Close tab
        /// </summary>
        /// <param name="tabId">Tab ID</param>
        public void CloseTabAsync(int tabId)
        {
            TabsController.CloseTabById(tabId);
        }

        /// <summary>
        /// Request closing the current unsaved tab
        /// </summary>
        public void GoToAnotherClosingTab()
        {
            TabsController.RequestCloseUnsavedTab();
        }

        /// <summary>
        /// Close all tabs in the background
        /// </summary>
        public void CloseAllTabs(bool closeApp)
        {
            // Runs in the background so the page call returns before tabs, including this one,
            // start closing.
            TabsController.RunInBackground(() => { TabsController.CloseAllTabs(closeApp, false); });
        }

        /// <summary>
        /// Executes angular command on all tabs
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="functionName"></param>
        public void ExecuteScriptAllTab(string serviceName, string functionName)
        {
            TabsController.CallServiceOnAllBrowsers(serviceName, functionName);
        }

        /// <summary>
        /// Stop closing and reset the tabs.
        /// </summary>
        public void StopClosing()
        {
            // Closing is cancelled by turning debug mode off before the tabs are reset.
            ApplicationState.SetDebugMode(false);
            TabsController.ResetTabs();
        }

        /// <summary>
        /// Increase the last tab index.
        /// </summary>
        public void SavedTabsPlusPlus()
        {
            // Read and write are separate calls, so two concurrent calls can both read the same
            // value and skip an increment.
            int lastIndex = TabsController.GetLastIndex();
            TabsController.SetLastIndex(lastIndex + 1);
        }

        /// <summary>
        /// It forces focusing an active browser.
        /// </summary>
        public void FocusActiveBrowser()
        {
            TabsController.InvokeOnMainThread(() =>
            {
                TabsController.FocusActiveBrowser();
            });
        }

        /// <summary>
        /// Focus browser and execute script
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="functionName"></param>
        public void FocusActiveBrowserAndExecuteAngularScriptAsync(string serviceName, string functionName)
        {
            TabsController.InvokeOnMainThread(() =>
            {
                TabsController.FocusActiveBrowser();
                TabsController.TryRunScript(serviceName, functionName);
            });
        }

        public string GetStartState()
        {
            return _startState;
        }

        public string GetStartFunction()
        {
            return _startFunction;
        }

        public int GetTabStateIndex()
        {
            return _tabStateIndex;
        }

        public void InvokeOnMainThread(Action callback)
        {
            TabsController.InvokeOnMainThread(callback);
        }

        public void SetUseCloud(bool useCloud, bool skipDoNotShow = false)
        {
            TabsController.InvokeOnMainThread(() =>
            {
                TabsController.SetUseCloud(useCloud, skipDoNotShow);
            });
        }

        public void OpenLoginScreen()
        {
            TabsController.InvokeOnMainThread(() =>
            {
                TabsController.OpenLoginScreen();
            });
        }

        /// <summary>
        /// Flattens a page argument into a plain dictionary, converting nested ExpandoObjects
        /// inside lists into dictionaries, recursively.
        /// </summary>
        private Dictionary<string, object> ToDictionary(ExpandoObject expandoObject)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();

            if (expandoObject != null)
            {
                // Iterates over a copy of the entries rather than the ExpandoObject itself.
                foreach (KeyValuePair<string, object> keyValuePair in new Dictionary<string, object>(expandoObject))
                {
                    if (keyValuePair.Value?.GetType().IsGenericType == true)
                    {
                        bool isSinglePropertyList = false;
                        List<object> list = new List<object>();

                        // Any generic value is cast to List<object>; a generic value of another
                        // type throws InvalidCastException here.
                        foreach (object value in (List<object>)keyValuePair.Value)
                        {
                            if (value is ExpandoObject expandoObject1)
                            {
                                list.Add(ToDictionary(expandoObject1));
                            }
                            else
                            {
                                // At the first item that is not an ExpandoObject the original list
                                // is kept unchanged, e.g. [1, 2] stays as is, and items already
                                // converted are dropped.
                                dictionary.Add(keyValuePair.Key, keyValuePair.Value);
                                isSinglePropertyList = true;
                                break;
                            }
                        }

                        // Reached also for an empty list, which is stored as a new empty list.
                        if (!isSinglePropertyList)
                        {
                            dictionary.Add(keyValuePair.Key, list);
                        }
                    }
                    else
                    {
                        dictionary.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }

            return dictionary;
        }

        public void LoadFile(string path)
        {
            InvokeOnMainThread(() => TabsController.LoadFile(path));
        }

        /// <summary>
        /// Loads the models on the given printer.
        /// </summary>
        /// <param name="files">Paths of the project files</param>
        /// <param name="printerId">Current printer's id</param>
        public void LoadModelsOnPrinter(List<string> files, string printerId)
        {
            InvokeOnMainThread(() => TabsController.LoadModelsOnPrinter(files, printerId));
        }
    }
}
