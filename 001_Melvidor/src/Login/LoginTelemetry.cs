/*
 * Defines a login report with identifier 4 whose data is a single LibraryLogin value serialized to
 * JSON. Submission is passed on to the base class's SubmitCommandAsync.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using App.Telemetry.Commands;

namespace Login
{
    public class LoginTelemetry : AApplicationReport
    {
        private readonly string _route;

        public override int Id => 4;
        public override string GetRoute() => _route;
        private string BuildPayload(string libraryLogin) => JsonConvert.SerializeObject(new Data { LibraryLogin = libraryLogin });
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash) => await SubmitCommandAsync(applicationVersion, userId, appId, appHash);

        private class Data
        {
            /// <summary>
            /// Unlike the other reports' lowercase keys, this becomes the capitalized JSON key
            /// "LibraryLogin".
            /// </summary>
            public string LibraryLogin { get; set; }
        }
    }
}
