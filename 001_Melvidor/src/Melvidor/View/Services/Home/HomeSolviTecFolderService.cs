using WebBridge;
using System;
using Melvidor.Shared.Abstracts.View.Services.Home;
namespace Melvidor.View.Services.Home
{
    /// <summary>
    /// Concrete product-folder service. BaseHomeSolviTecFolderService supplies behavior; this only
    /// forwards bridge and provider.
    /// </summary>
    public class HomeSolviTecFolderService : BaseHomeSolviTecFolderService
    {
        public HomeSolviTecFolderService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
