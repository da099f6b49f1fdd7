/*
 * Reports whether cloud use is enabled. The constructor serializes the flag into a small JSON
 * object and stores it. GetRoute returns that JSON, and SubmitAsync sends it through the base
 * class as the command data of a POST.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using App.Telemetry.Commands;

namespace App.Telemetry.Cloud
{
    public class CloudUsageReporter : AApplicationReport
    {
        private class Data
        {
            public bool usingCloud { get; set; }
        }

        private readonly string _methodName;

        public override int Id => 4;

        /// <summary>
        /// The JSON is built once, here. For true it is {"usingCloud":true}, so a changed setting
        /// needs a new instance.
        /// </summary>
        public CloudUsageReporter(bool isCloudEnabled) => _methodName = GetCloudData(isCloudEnabled);

        public override string GetRoute()
        {
            return _methodName;
        }
        
        private string GetCloudData(bool isCloudEnabled)
        {
            return JsonConvert.SerializeObject(new Data()
            {
                usingCloud = isCloudEnabled
            });
        }
        
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash)
        {
            // Sends the route string, built by GetCloudData, as the command data.
            return await base.SubmitCommandAsync(applicationVersion, userId, appId, appHash);
        }
    }
}
