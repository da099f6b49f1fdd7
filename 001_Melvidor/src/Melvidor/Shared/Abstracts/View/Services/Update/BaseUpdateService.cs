using System;
using WebBridge;

namespace Melvidor.Shared.Abstracts.View.Services.Update
{
    /// <summary>
    /// Base of the update page service (missing from the tree). The page reaches it through the bridge by
    /// its class name; the members the page calls are BaseService's, as no caller names others.
    /// </summary>
    public abstract class BaseUpdateService : BaseService
    {
        protected BaseUpdateService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
