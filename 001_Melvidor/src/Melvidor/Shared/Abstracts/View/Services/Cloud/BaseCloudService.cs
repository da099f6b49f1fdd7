using System;

namespace Melvidor.Shared.Abstracts.View.Services.Cloud
{
    public abstract partial class BaseCloudService : BaseService
    {
        protected BaseCloudService(WebBridge.IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }

        /// <summary>
        /// Cancels the cloud upload of the file, which runs as the cancelable operation named by
        /// the file.
        /// </summary>
        public System.Threading.Tasks.Task CancelUploadFile(string fileName, object args)
        {
            Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<CancelableOperations.ICancelableOperations>(ServiceProvider).Cancel(fileName);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// Callers cannot await or observe the cancellation.
        /// </summary>
        private async void OnCancelUpload(string fileName)
        {
            await CancelUploadFile(fileName, null);
        }
    }
}
