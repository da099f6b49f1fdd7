/*
 * Contract between the app and a hosted web front end: query services, run scripts synchronously
 * or not, call Angular service functions, fire events, open the library, projects and files,
 * manage tabs and focus, and control closing, the clipboard and cloud use.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WebBridge
{
    public interface IWebBridge
    {
        /// <summary>
        /// Query calls a service function with named arguments and returns an untyped result.
        /// </summary>
        object Query(string serviceName, string functionName, Dictionary<string, object> arguments);
        void InvokeJs(string script);
        void InvokeJsSync(string script);
        /// <summary>
        /// Arguments are passed as params object[], so any number may follow the service and
        /// function names.
        /// </summary>
        void InvokeAngularJs(string serviceName, string functionName, params object[] args);
        void FireEvent(string eventName, string jsonArgs);
        StringBuilder StartAngularString(string serviceName, string functionName);
        void OpenLibrary();
        void OpenZCode(string path);
        void OpenProject(string path);
        void LoadFile(string path);
        void LoadModelsOnPrinter(List<string> files, string printerId);
        void SetTabTitleAsync(string title);
        void SetTabTitleEdited(bool edited);
        void SavedTabsPlusPlus();
        void FocusActiveBrowser();
        void FocusActiveBrowserAndExecuteAngularScriptAsync(string serviceName, string functionName);
        string GetStartState();
        string GetStartFunction();
        int GetTabStateIndex();
        /// <summary>
        /// InvokeOnMainThread hands an Action over to run on the main thread.
        /// </summary>
        void InvokeOnMainThread(Action action);
        void CloseCurrentTab(bool force);
        void CloseTabAsync(int index);
        void CloseAllTabs(bool force);
        void ExecuteScriptAllTab(string serviceName, string functionName);
        void CloseApp();
        void StopClosing();
        void SaveToClipboard(string text);
        /// <summary>
        /// save defaults to false, so unless it is passed the cloud setting is changed without
        /// saving.
        /// </summary>
        void SetUseCloud(bool useCloud, bool save = false);
        void OpenLoginScreen();
        void ExecuteDelayedScripts();
    }
}
