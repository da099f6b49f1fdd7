/*
 * Sends one telemetry report to a web API and returns the outcome as a bool. The constructor
 * builds a template request from a base URL, a route and an HTTP method. SubmitAsync copies that
 * template into a new request, and its body wraps signed metadata and the caller's command data
 * between fixed table strings. GetMetadata stamps the local time, and CalculateHash signs that
 * time together with the application hash.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using StringResources;

namespace App.Telemetry.Core
{
    /// <summary>
    /// Classe astratta che gestisce l'invio dei dati in remoto verso un'API web.
    /// </summary>
    public abstract class ReportClientBase
    {
        /// <summary>
        /// Web request che verra' usata in gestione dell'invio dei dati.
        /// </summary>
        private HttpWebRequest _httpWebRequest;

        private readonly string _route;

        private readonly string _method;

        private string _requestBody;

        public abstract int Id { get; }

        /// <summary>
        /// Vero metodo di invio dei dati all'API remota, firmati con gli identificatori dell'applicazione
        /// e dell'utente.
        /// </summary>
        protected virtual async Task<bool> SubmitAsync(string appVersion, string userId, int appId, string appHash, string commandData)
        {
            // The calls inside are blocking, so they run on a thread-pool thread while the caller
            // awaits the result.
            return await Task.Run(() =>
            {
                try
                {
                    // A new request is made on every call because an HttpWebRequest can be sent
                    // only once. The stored one serves only as the source of the URI and content
                    // type.
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(_httpWebRequest.RequestUri);
                    httpWebRequest.ContentType = _httpWebRequest.ContentType;
                    httpWebRequest.Method = _method;
                    using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {
                        // The body is composed only while it still holds the empty string set by
                        // the constructor. Later calls on the same instance write the stored body
                        // again.
                        if (_requestBody == string.Empty)
                        {
                            // The body holds, in order: a table prefix, the metadata JSON, a table
                            // separator, commandData, and a table suffix.
                            _requestBody = $"{StringTable.GetMessage(69604)}{BuildMetadata(appVersion, userId, appId, appHash)}{StringTable.GetMessage(69632)}{commandData}{StringTable.GetMessage(59980)}";
                        }
                        streamWriter.Write(_requestBody);
                    }
                    // GetResponse throws a WebException for error status codes, so reaching the
                    // next line means the server answered successfully.
                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        streamReader.ReadToEnd();
                    }
                    return true;
                }
                catch (Exception) {
                    // Every failure, whether in the connection, the write or the response, is
                    // turned into false instead of being thrown to the caller.
                    return false;
                }

            });
        }

        //Metodo di supporto per aggregare i metadati delle applicazioni di SOLVITEC.
        private string BuildMetadata(string appVersion, string userId, int appId, string appHash)
        {
            return JsonConvert.SerializeObject(GetMetadata(appVersion, userId, appId, appHash));
        }
        private string BuildMetadata(string appVersion, string userId, int appId, string appHash, bool isBeta)
        {
            Metadata metadata = GetMetadata(appVersion, userId, appId, appHash);
            metadata.isBeta = isBeta;
            return JsonConvert.SerializeObject(metadata);
        }

        //Metodo di supporto per generare i metadati delle applicazioni di SOLVITEC.
        private Metadata GetMetadata(string appVersion, string userId, int appId, string appHash)
        {
            // This timestamp is both sent in the metadata and fed into the hash, so the two always
            // match.
            string timestamp = DateTime.Now.ToString(StringTable.GetMessage(69058));
            // appHash itself is not placed in Metadata. Only this SHA-256 of the timestamp
            // followed by appHash is sent.
            string hash = CalculateHash(timestamp + appHash);
            return new Metadata() { timestamp = timestamp, hash = hash, applicationId = appId, applicationVersion = appVersion, userId = userId, isBeta = false };
        }

        //Metodo di supporto per generare la firma dei metadati delle applicazioni di SOLVITEC.
        private string CalculateHash(string fingerprint)
        {
            using (SHA256 sHA256 = SHA256.Create())
            {
                byte[] bytes = sHA256.ComputeHash(Encoding.UTF8.GetBytes(fingerprint));
                StringBuilder stringBuilder = new StringBuilder();
                foreach (byte b in bytes)
                {
                    // Each of the 32 digest bytes is formatted with the table's format string, and
                    // the results are concatenated.
                    stringBuilder.Append(b.ToString(StringTable.GetMessage(69098)));
                }
                return stringBuilder.ToString();
            }
        }

        protected ReportClientBase(string route, string baseUrl, string method)
        {
            _requestBody = string.Empty;
            _route = route;
            _method = method;
            // The URL is built by formatting baseUrl and route into a table pattern. An invalid
            // result makes WebRequest.Create throw here, in the constructor.
            _httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format(StringTable.GetMessage(68940), baseUrl, route));
            _httpWebRequest.ContentType = StringTable.GetMessage(69022);
            _httpWebRequest.Method = method;
        }

        /// <summary>
        /// These property names become the JSON keys as they are written, because the object is
        /// serialized with default settings.
        /// </summary>
        private class Metadata
        {
            public string timestamp { get; set; }

            public string hash { get; set; }

            public int applicationId { get; set; }

            public string applicationVersion { get; set; }

            public string userId { get; set; }

            public bool isBeta { get; set; }
        }
    }
}
