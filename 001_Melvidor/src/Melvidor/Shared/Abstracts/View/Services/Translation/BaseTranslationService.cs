using System;
using WebBridge;

namespace Melvidor.Shared.Abstracts.View.Services.Translation
{
    /// <summary>
    /// Base of the page translations service (missing from the tree). The page reaches it through the bridge by
    /// its class name; the members the page calls are BaseService's, as no caller names others.
    /// </summary>
    public abstract class BaseTranslationService : BaseService
    {
        protected BaseTranslationService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
