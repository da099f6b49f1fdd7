/*
 * Concrete recent-file service that adds no members; all behavior comes from
 * BaseHomeRecentFileService.
 */
using WebBridge;
using System;
using Melvidor.Shared.Abstracts.View.Services.Home;
namespace Melvidor.View.Services.Home
{
    public class HomeRecentFileService : BaseHomeRecentFileService
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public HomeRecentFileService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
