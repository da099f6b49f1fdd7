using System;
using WebBridge;

namespace Melvidor.Shared.Abstracts.View.Services.Home
{
    /// <summary>
    /// Base of the home page's product folder service (missing from the tree). The page reaches it through the bridge by
    /// its class name; the members the page calls are BaseService's, as no caller names others.
    /// </summary>
    public abstract class BaseHomeSolviTecFolderService : BaseService
    {
        protected BaseHomeSolviTecFolderService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
