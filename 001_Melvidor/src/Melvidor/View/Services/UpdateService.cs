/*
 * Binds the shared update service to this app, passing the web bridge and service provider
 * unchanged to its base.
 */
using System;
using System.Windows;

using WebBridge;
using Melvidor.Shared.Abstracts.View.Services.Update;

namespace Melvidor.View.Services
{
    public class UpdateService : BaseUpdateService
    {
        public UpdateService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
