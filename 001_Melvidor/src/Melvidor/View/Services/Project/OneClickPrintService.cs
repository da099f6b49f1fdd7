/*
 * Gives the shared one-click print base a concrete type here, passing the web bridge and service
 * provider unchanged to its constructor.
 */
using System;
using Melvidor.Shared.Abstracts.View.Services.Project;
using WebBridge;

namespace Melvidor.View.Services.Project
{
    public class OneClickPrintService : BaseOneClickPrintService
    {
        public OneClickPrintService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
