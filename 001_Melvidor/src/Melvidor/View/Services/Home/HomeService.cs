/*
 * Concrete home service that adds no members; all behavior comes from BaseHomeService.
 */
using WebBridge;
using System;
using Melvidor.Shared.Abstracts.View.Services.Home;
namespace Melvidor.View.Services.Home
{
    public class HomeService : BaseHomeService
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public HomeService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
