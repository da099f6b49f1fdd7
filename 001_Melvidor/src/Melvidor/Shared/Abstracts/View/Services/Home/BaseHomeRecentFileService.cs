using System;
using WebBridge;

namespace Melvidor.Shared.Abstracts.View.Services.Home
{
    /// <summary>
    /// Base of the home page's recent files service (missing from the tree). The page reaches it through the bridge by
    /// its class name; the members the page calls are BaseService's, as no caller names others.
    /// </summary>
    public abstract class BaseHomeRecentFileService : BaseService
    {
        protected BaseHomeRecentFileService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
