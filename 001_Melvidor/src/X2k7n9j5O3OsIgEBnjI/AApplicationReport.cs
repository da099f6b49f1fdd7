using System.Threading.Tasks;
using App.Telemetry.Core;

namespace X2k7n9j5O3OsIgEBnjI
{
    /// <summary>
    /// Classe base per l'invocazione dei metodi di reporting API Web
    /// sottoforma di rami command.
    /// </summary>
    public abstract class AApplicationReport : ReportClientBase
    {
        /// <summary>
        /// Every report posts to the same telemetry address; what it reports travels in the body
        /// (GetRoute). The setting MELVIDOR_TELEMETRY_URL (an environment variable) names the server.
        /// </summary>
        protected AApplicationReport()
            : base(string.Empty, System.Environment.GetEnvironmentVariable("MELVIDOR_TELEMETRY_URL") ?? "https://telemetry.example/", "POST")
        {
        }

        public abstract string GetRoute();

        public abstract Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash);

        /// <summary>
        /// Passes GetRoute as the command data, so every subclass sends its route as the command
        /// part of the body.
        /// </summary>
        protected async Task<bool> SubmitCommandAsync(string applicationVersion, string userId, int appId, string appHash)
        {
            return await base.SubmitAsync(applicationVersion, userId, appId, appHash, GetRoute());
        }
    }
}
