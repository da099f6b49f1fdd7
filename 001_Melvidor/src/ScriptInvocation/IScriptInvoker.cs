/*
 * Calls a named operation with named arguments and returns an untyped result.
 */
using System.Collections.Generic;

namespace ScriptInvocation
{
    public interface IScriptInvoker
    {
        object Invoke(string name, Dictionary<string, object> arguments);
    }
}
