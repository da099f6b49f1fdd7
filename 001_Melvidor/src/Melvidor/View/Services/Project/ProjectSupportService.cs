/*
 * Concrete project support service that adds no members; all behavior comes from
 * BaseProjectSupportService.
 */
using WebBridge;
using System;
using Melvidor.Shared.Abstracts.View.Services.Project;
namespace Melvidor.View.Services.Project
{
    public class ProjectSupportService : BaseProjectSupportService
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public ProjectSupportService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
