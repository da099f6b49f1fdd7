using System;
using WebBridge;

namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    /// <summary>
    /// Base of the project navigation service (missing from the tree). The page reaches it through the bridge by
    /// its class name; the members the page calls are BaseService's, as no caller names others.
    /// </summary>
    public abstract class BaseNavigationService : BaseService
    {
        protected BaseNavigationService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
