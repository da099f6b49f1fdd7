/*
 * Concrete project scene service that adds no members; all behavior comes from
 * BaseProjectSceneService.
 */
using WebBridge;
using System;
using Melvidor.Shared.Abstracts.View.Services.Project;
namespace Melvidor.View.Services.Project
{
    public class ProjectSceneService : BaseProjectSceneService
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public ProjectSceneService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
