/*
 * Declares a browser control: readiness flags, focus, and running JavaScript either without a
 * result (void) or awaiting one as a Task.
 */
using System.Threading.Tasks;

namespace App.Browser
{
	public interface IBrowserControl
	{
		bool CanExecuteJavascriptInMainFrame
		{
			get;
		}

		bool IsBrowserInitialized
		{
			get;
		}

		bool Focus();

		bool Focused
		{
			get;
		}

		void ExecuteScriptAsync(string script, params object[] args);

		Task<object> EvaluateScriptAsync(string script, params object[] args);
	}
}
