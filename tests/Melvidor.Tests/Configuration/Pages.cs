using System;
using System.Linq;
using System.Reflection;
using System.Text;
using App.Slicing.Session;
using App.State;
using Melvidor.View.Implementations;
using Microsoft.Extensions.DependencyInjection;
using WebBridge;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// The page services as the page reaches them: ServiceResolver over the program's services
    /// (ProgramServices) with one tab's session.
    /// </summary>
    public sealed class Pages
    {
        public readonly IServiceProvider Services;
        public readonly IApplicationContext Context;
        private readonly ServiceResolver resolver;

        /// <param name="more">Services the test adds, such as the file picker a user answers.</param>
        /// <param name="settings">Settings the test adds, such as the servers' addresses.</param>
        public Pages(string dir, Action<IServiceCollection> more = null, System.Collections.Generic.Dictionary<string, string> settings = null)
        {
            Services = ProgramServices.Build(dir, settings, more);
            Context = Services.GetRequiredService<IApplicationContext>();
            resolver = new ServiceResolver(Services);
        }

        public void OpenTab(ISlicingSession session) => Context.SetCurrentWindow(session);

        /// <summary>A project tab on the printer, with its current settings, made the current one.</summary>
        public PrintProjects.PrintProject OpenTab(Printing.Models.PrinterBase printer)
        {
            var tab = new PrintProjects.PrintProject(Context) { Printer = printer, Settings = printer.CurrentSettings() };
            OpenTab(tab);
            return tab;
        }

        /// <summary>The error log the page writes for a failed job (its one file under CefError), once it is there.</summary>
        public static string ErrorLog(string appDataPath)
        {
            var errors = System.IO.Path.Combine(appDataPath, "CefError");
            for (int i = 0; i < 1200 && !(System.IO.Directory.Exists(errors) && System.IO.Directory.GetFiles(errors).Length > 0); i++)
                System.Threading.Thread.Sleep(50);
            return System.IO.File.ReadAllText(Xunit.Assert.Single(System.IO.Directory.GetFiles(errors)));
        }

        /// <summary>Calls a page service's method by name with named arguments, as the bridge does.</summary>
        public object Call(string service, string method, params (string Name, object Value)[] args) =>
            resolver.GetService(service, DispatchProxy.Create<IWebBridge, Page>()).Invoke(method, args.ToDictionary(a => a.Name, a => a.Value));

        /// <summary>The page side of the bridge (tab 0); the scripts sent to it are not read here. What
        /// the services hand to the main thread (a file picker) runs at once.</summary>
        public class Page : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.Name == nameof(IWebBridge.InvokeOnMainThread) ? ((Action)args[0]).DynamicInvoke()
                : method.ReturnType == typeof(StringBuilder) ? new StringBuilder()
                : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
