using System;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using WebBridge;

namespace Melvidor.Shared.Abstracts.View.Services.Home
{
    /// <summary>
    /// Base of the home page's new-project service: the printers it offers come from the registered
    /// printer list (built-in and custom printers).
    /// </summary>
    public abstract class BaseHomeNewProjectService : BaseService
    {
        protected readonly ProfileSourceBase PrinterList;

        protected BaseHomeNewProjectService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider)
            : base(jsProxyAsync, serviceProvider)
        {
            PrinterList = serviceProvider.GetRequiredService<ProfileSourceBase>();
        }

        public abstract string GetCurrentPrinter();
    }
}
