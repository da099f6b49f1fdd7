/*
 * Gives the shared navigation base a concrete type here, passing the web bridge and service
 * provider unchanged to its constructor.
 */
using System;
using Melvidor.Shared.Abstracts.View.Services.Project;
using WebBridge;

namespace Melvidor.View.Services.Project
{
    public class NavigationService : BaseNavigationService
    {
        public NavigationService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
