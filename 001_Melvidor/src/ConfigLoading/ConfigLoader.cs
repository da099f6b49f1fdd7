/*
 * Fetches an update manifest from the update server through the shared API client base. Any
 * exception from the request is turned into a response whose status is a string-table message, so
 * callers always get a response object back instead of an exception.
 */
using System.Threading.Tasks;
using ApiModels;
using Lookup.Models;

namespace ConfigLoading
{
    public class ConfigLoader : Core.ApiClientBase, Remote.Lookup.IRemoteLookup
    {
        /// <summary>
        /// The update server's address and cookie domain come from the options.
        /// </summary>
        public ConfigLoader(Microsoft.Extensions.Options.IOptions<UpdateServerSettings.SettingsStore> options) : base(options.Value.Primary, options.Value.Secondary)
        {
        }

        public async Task<ApiResponse<UpdateManifest>> LookupAsync(string configFile)
        {
            try
            {
                return await GetAsync<UpdateManifest>(configFile);
            }
            catch (System.Exception)
            {
                // Every exception type ends here, and only Status is set on the returned response.
                return new ApiResponse<UpdateManifest> {
                    Status = StringResources.StringTable.GetMessage(79676)
                };
            }
        }
    }
}
