using System;

namespace Melvidor.Shared.Abstracts.View.Services.Cloud
{
    public abstract partial class BaseCloudService : BaseService
    {
        /// <summary>
        /// Callers cannot await or observe the cancellation.
        /// </summary>
        private async void OnCancelUpload(string fileName)
        {
            await CancelUploadFile(fileName, null);
        }
    }
}
