/*
 * Serializes a login id into JSON such as {"idLogin":"abc"} and returns that string as the
 * report's route. Submission goes to the base class's SubmitCommandAsync.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using App.Telemetry.Commands;

namespace CloudLoginReport
{
    public class LoginCommand : AApplicationReport
    {
        private readonly string _url;

        /// <summary>
        /// The JSON is built once, when the command is created, so the route never changes
        /// afterwards. A null id serializes as "idLogin":null.
        /// </summary>
        public LoginCommand(string idLogin) => _url = GetData(idLogin);

        public override int Id => 4;

        public override string GetRoute() => _url;

        private string GetData(string idLogin)
        {
            var data = new Data()
            {
                idLogin = idLogin
            };

            return JsonConvert.SerializeObject(data);
        }

        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash)
        {
            return await SubmitCommandAsync(applicationVersion, userId, appId, appHash);
        }

        private class Data
        {
            public string idLogin { get; set; }
        }
    }
}
