/*
 * Resolves an IScriptInvoker by name, given an IWebBridge.
 */
using ScriptInvocation;
using WebBridge;

namespace ServiceLocation
{
    public interface IServiceLocator
    {
        IScriptInvoker GetService(string name, IWebBridge bridge);
    }
}
