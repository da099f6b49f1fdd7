/*
 * Checks readiness and applies a loaded cloud result to the workspace.
 */
using System;
using System.Threading.Tasks;
using CloudOperations;
using StringLookup;

namespace Melvidor.PrintEngine
{
    public abstract partial class QueueProcessor
    {
        /// <summary>
        /// As async void it cannot be awaited, and HandleNotReady runs only when IsReadyAsync
        /// yields false.
        /// </summary>
        private async void EnsureReady()
        {
            if (!await IsReadyAsync())
            {
                HandleNotReady();
            }
        }

        private async Task LoadCloudResultAsync(IServiceProvider serviceProvider)
        {
            CloudResult result = await CloudResult.LoadAsync(serviceProvider);

            // The workspace takes the content before the status view refreshes.
            Workspace.Apply(result.GetContent());
            StatusView.Refresh();

            ShowMessage(StringTable.GetString(77448), StringTable.GetString(77490));

        }
    }
}
