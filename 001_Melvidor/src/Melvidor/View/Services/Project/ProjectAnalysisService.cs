/*
 * Passes its web bridge and service provider straight to BaseProjectAnalysisService and adds
 * nothing of its own.
 */
using Melvidor.Shared.Abstracts.View.Services.Project;

namespace Melvidor.View.Services.Project
{
    public class ProjectAnalysisService : BaseProjectAnalysisService
    {
        public ProjectAnalysisService(WebBridge.IWebBridge jsProxyAsync, System.IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
    }
}
