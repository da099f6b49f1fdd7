using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ApiModels;
using Core;
using Newtonsoft.Json;
using ProgressHttp;

namespace RestApiClient
{
    /// <summary>
    /// The cloud's REST client: the calls of ApiClientBase, which report an unauthorized reply
    /// (401) through OnUnauthorized and a refused cloud mode (403) through CloudModeClose, and
    /// file uploads that report their progress.
    /// </summary>
    public abstract class ApiClient : ApiClientBase
    {
        protected ApiClient(string baseUrl, string cookieDomain) : base(baseUrl, cookieDomain)
        {
        }

        protected virtual void OnUnauthorized()
        {
        }

        protected virtual void CloudModeClose()
        {
        }

        protected override async Task<ApiResponse<TResponse>> GetAsync<TResponse>(string requestUrl, KeyValuePair<string, string>[] headers = null)
        {
            return Checked(await base.GetAsync<TResponse>(requestUrl, headers));
        }

        protected override async Task<ApiResponse<TResponse>> PostAsync<TResponse, TRequest>(string requestUrl, TRequest content, CancellationToken cancellationToken = default, KeyValuePair<string, string>[] headers = null)
        {
            return Checked(await base.PostAsync<TResponse, TRequest>(requestUrl, content, cancellationToken, headers));
        }

        /// <summary>
        /// Posts the bytes as the form's file part, with the device id as a second part when one
        /// is given; progress gets the bytes sent and the total.
        /// </summary>
        protected async Task<ApiResponse<TResponse>> UploadFileAsync<TResponse>(string requestUrl, byte[] bytes, string fileName, string deviceId, CancellationToken cancellationToken, Action<long, long> progress, KeyValuePair<string, string>[] headers)
        {
            var form = new MultipartFormDataContent { { new ByteArrayContent(bytes), "file", fileName } };
            if (!string.IsNullOrEmpty(deviceId))
                form.Add(new StringContent(deviceId), "deviceId");
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, new StringBuilder().Append(BaseUri).Append(requestUrl).ToString()) { Content = new ProgressHttpContent(form, progress) };
            foreach (var (key, value) in GetDefaultHeaders()) requestMessage.Headers.Add(key, value);
            if (headers != null) foreach (var (key, value) in headers) requestMessage.Headers.Add(key, value);
            var responseMessage = await Http.SendAsync(requestMessage, cancellationToken);
            if (!responseMessage.IsSuccessStatusCode) return Checked(new ApiResponse<TResponse>() { Status = "NetworkError", Code = (int)responseMessage.StatusCode });
            return JsonConvert.DeserializeObject<ApiResponse<TResponse>>(await responseMessage.Content.ReadAsStringAsync());
        }

        private ApiResponse<TResponse> Checked<TResponse>(ApiResponse<TResponse> response)
        {
            if (response?.Code == 401)
                OnUnauthorized();
            else if (response?.Code == 403)
                CloudModeClose();
            return response;
        }
    }
}
