using System.Threading.Tasks;
using App.Telemetry.Core;

namespace App.Telemetry.Commands
{
    /// <summary>
    /// Classe base per l'invocazione dei metodi di reporting API Web
    /// sottoforma di rami command.
    /// </summary>
    public abstract class AApplicationReport : ReportClientBase
    {
        /// <summary>
        /// Every report is a POST to the telemetry server, whose address is the
        /// MELVIDOR_TELEMETRY_URL setting.
        /// </summary>
        protected AApplicationReport() : base(string.Empty, System.Environment.GetEnvironmentVariable("MELVIDOR_TELEMETRY_URL"), "POST")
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
