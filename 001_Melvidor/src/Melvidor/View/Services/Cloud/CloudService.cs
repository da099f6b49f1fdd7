/*
 * Concrete cloud service that adds no members; all behavior comes from BaseCloudService.
 */
using WebBridge;
using System;
using Melvidor.Shared.Abstracts.View.Services.Cloud;
namespace Melvidor.View.Services.Cloud
{
    public class CloudService : BaseCloudService
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public CloudService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
