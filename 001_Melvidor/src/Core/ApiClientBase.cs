/*
 * Provides a base class for JSON REST clients: each GET, POST, PUT, PATCH or DELETE helper joins
 * BaseUri with a relative path, adds the default and caller headers, and sends the request through
 * one shared HttpClient. That client's handler uses the same CookieContainer that SetCookie and
 * ExpireCookies change, so cookie changes affect every later request. Transport failures are
 * turned into error status codes inside the handler. Each helper returns any non-success status as
 * an ApiResponse with Status "NetworkError" instead of throwing. A successful body is deserialized
 * whole into ApiResponse<TResponse>.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ApiModels;
using Newtonsoft.Json;

namespace Core
{
    /// <summary>
    /// Service Client Provider
    /// </summary>
    public abstract class ApiClientBase
    {
        /// <summary>
        /// API用ベースURI
        /// </summary>
        protected readonly Uri BaseUri;
        /// <summary>
        /// Cookieドメイン
        /// </summary>
        protected readonly String CookieDomain;
        /// <summary>
        /// 通信用Httpクライアント
        /// </summary>
        protected readonly HttpClient Http;
        /// <summary>
        /// Cookieコンテナ
        /// </summary>
        protected CookieContainer Cookies;
        /// <summary>
        /// セッションCookie
        /// </summary>
        protected Cookie SessionCookie;

        /// <summary>
        /// JSONシリアライザ設定（Microsoft日付形式）
        /// </summary>
        private JsonSerializerSettings GetSerializerSettings()
        {
            // These settings are used only when request bodies are serialized, so a DateTime is
            // sent in the form "\/Date(ms)\/", where the epoch itself becomes "\/Date(0)\/".
            // Response bodies are read with Newtonsoft's default settings.
            return new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat, };
        }

        /// <summary>
        /// 既定のリクエストヘッダー
        /// </summary>
        /// <returns>タイムスタンプヘッダー</returns>
        protected virtual KeyValuePair<String, String>[] GetDefaultHeaders()
        {
            // Computes a new value on every request: whole seconds since the Unix epoch in UTC,
            // with the fraction cut off by the Int32 cast. For example, 1700000000.7 seconds
            // becomes "1700000000". Overrides may return other headers, and every helper below
            // adds them before the caller's own headers.
            return new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>(("X-Profile-Authorization"), (((Int32)((DateTime.UtcNow).Subtract(DateTime.UnixEpoch).TotalSeconds)).ToString())),
            };
        }

        /// <summary>
        /// サービスクライアント初期化
        /// </summary>
        /// <param name="baseUrl">API Base URL</param>
        /// <param name="cookieDomain">Cookieドメイン</param>
        protected ApiClientBase(String baseUrl, String cookieDomain)
        {
            // A blank or whitespace-only URL is rejected here. A value that is not an absolute URI
            // makes the Uri constructor throw a UriFormatException instead.
            if (String.IsNullOrWhiteSpace(baseUrl)) throw new ArgumentNullException("Request URL");
            (BaseUri) = (new Uri(baseUrl));
            CookieDomain = cookieDomain;
            Cookies = new CookieContainer();
            // The handler holds this container, so cookies added later through Cookies are sent on
            // requests. Replacing the Cookies field with a new container would not reach the
            // handler.
            var handler = new ErrorMappingHandler() { CookieContainer = Cookies };

            // SessionCookie has not been assigned at this point, so both null fallbacks apply: the
            // cookie name comes from the string table and the value from the fallback.
            Cookies.Add(BaseUri, new Cookie(SessionCookie?.Name ?? StringResources.StringTable.GetMessage(79264), SessionCookie?.Value ?? string.Empty));
            Http = new HttpClient(handler);
            Http.DefaultRequestHeaders.Add("X-Remote-IP", "203.0.113.10");
            // With a one-day limit, HttpClient's own timeout is in practice never reached. Only
            // PostAsync takes a caller token that can cut a request short.
            Http.Timeout = System.TimeSpan.FromDays(1);

        }

        /// <summary>
        /// 指定したURLに送信を行います
        /// </summary>
        /// <typeparam name="TResponse">Response Type</typeparam>
        /// <param name="requestUrl">Request URL</param>
        /// <param name="headers">Http Headers</param>
        protected virtual async Task<ApiResponse<TResponse>> GetAsync<TResponse>(String requestUrl, KeyValuePair<String, String>[] headers = null)
        {
            try
            {
                var requestMessage = new HttpRequestMessage(HttpMethod.Get, (new StringBuilder()).Append(BaseUri).Append(requestUrl).ToString());
                foreach (var (key, value) in GetDefaultHeaders()) requestMessage.Headers.Add(key, value);
                // Headers.Add throws for malformed names and for content-only names such as
                // Content-Type, so callers must pass request headers only.
                if (headers != null) foreach (var (key, value) in headers) requestMessage.Headers.Add(key, value);
                var responseMessage = await Http.SendAsync(requestMessage);
                // Transport errors already arrive here as 502, 503 or 400 responses from
                // ErrorMappingHandler, so they take this branch and do not throw.
                if (!responseMessage.IsSuccessStatusCode)
                {
                    ErrorResponse errorResponse = null;
                    try
                    {
                        if (responseMessage.Content != null)
                        {
                            // Only GET tries to read a service error body. For example, a 404
                            // whose body is {"code":1234} yields Code 1234, while an empty or
                            // unparsable body leaves errorResponse null and yields 404.
                            errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(responseMessage.Content.ReadAsStringAsync().Result);
                        }
                    }
                    catch
                    {
                        // Ignore errors when parsing error response
                    }

                    // A code of 0 in the body is treated as absent, and the HTTP status is used
                    // instead.
                    return new ApiResponse<TResponse>()
                    {
                        Status = ("NetworkError"),
                        Code = (errorResponse != null && errorResponse.code != 0) ? errorResponse.code : (Int32)responseMessage.StatusCode
                    };
                }
                var responseString = await responseMessage.Content.ReadAsStringAsync();
                // A success body must have the ApiResponse envelope shape. If the JSON is
                // malformed, the serializer exception propagates to the caller.
                return JsonConvert.DeserializeObject<ApiResponse<TResponse>>(responseString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定したURLに送信を行います
        /// </summary>
        /// <typeparam name="TResponse">Response Type</typeparam>
        /// <typeparam name="TRequest">Request Type</typeparam>
        /// <param name="requestUrl">Request URL</param>
        /// <param name="content">Request Object</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <param name="headers">Http Headers</param>
        protected virtual async Task<ApiResponse<TResponse>> PostAsync<TResponse, TRequest>(String requestUrl, TRequest content, System.Threading.CancellationToken cancellationToken = default, KeyValuePair<String, String>[] headers = null)
        {
            try
            {
                var requestMessage = new HttpRequestMessage(HttpMethod.Post, (new StringBuilder()).Append(BaseUri).Append(requestUrl).ToString()) { Content = CreateJsonContent(content) };
                foreach (var (key, value) in GetDefaultHeaders()) requestMessage.Headers.Add(key, value);
                if (headers != null) foreach (var (key, value) in headers) requestMessage.Headers.Add(key, value);
                // This is the only helper that forwards a cancellation token. A cancelled request
                // comes back as 503 with the reason "Request Timeout." and not as an exception.
                var responseMessage = await Http.SendAsync(requestMessage, cancellationToken);
                // Unlike GET, POST does not read the error body, so Code is always the HTTP
                // status, including the 502, 503 or 400 set by the handler.
                if (!responseMessage.IsSuccessStatusCode) return new ApiResponse<TResponse>() { Status = ("NetworkError"), Code = (Int32)responseMessage.StatusCode };
                var responseString = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<TResponse>>(responseString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// HTTP Clientのオーバーライド
        /// </summary>
        private class ErrorMappingHandler : HttpClientHandler
        {
            /// <summary>
            /// Every send from Http passes through here. HttpRequestException becomes 502 Bad
            /// Gateway. Any other exception becomes 503 when the token was cancelled, which covers
            /// caller cancellation and the client timeout, and 400 otherwise. The substitute
            /// responses have no request attached.
            /// </summary>
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                try
                {
                    return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                }
                catch (HttpRequestException)
                {
                    return new HttpResponseMessage() { StatusCode = HttpStatusCode.BadGateway };
                }
                catch (Exception)
                {
                    if (cancellationToken.IsCancellationRequested)
                        return new HttpResponseMessage() { StatusCode = HttpStatusCode.ServiceUnavailable, ReasonPhrase = "Request Timeout." };
                    else
                        return new HttpResponseMessage() { StatusCode = HttpStatusCode.BadRequest };
                }
            }

        }

        /// <summary>
        /// Only code is read, in GetAsync. The lowercase property names follow the JSON keys of the
        /// error body.
        /// </summary>
        private class ErrorResponse
        {
            public string status { get; set; }
            public string message { get; set; }
            public int code { get; set; }
        }

        /// <summary>
        /// HTTP Call Provider
        /// </summary>
        /// <typeparam name="TResponse">Response Type</typeparam>
        /// <param name="requestUrl">Request URL</param>
        /// <param name="headers">Http Headers</param>
        protected async Task<ApiResponse<TResponse>> DeleteAsync<TResponse>(String requestUrl, KeyValuePair<String, String>[] headers = null)
        {
            try
            {
                // The URL is built and headers are added the same way as in GetAsync. Errors
                // return the HTTP status only, without reading the body.
                var requestMessage = new HttpRequestMessage(HttpMethod.Delete, (new StringBuilder()).Append(BaseUri).Append(requestUrl).ToString());
                foreach (var (key, value) in GetDefaultHeaders()) requestMessage.Headers.Add(key, value);
                if (headers != null) foreach (var (key, value) in headers) requestMessage.Headers.Add(key, value);
                var responseMessage = await Http.SendAsync(requestMessage);
                if (!responseMessage.IsSuccessStatusCode) return new ApiResponse<TResponse>() { Status = ("NetworkError"), Code = (Int32)responseMessage.StatusCode };
                var responseString = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<TResponse>>(responseString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// HTTP Call Provider
        /// </summary>
        /// <typeparam name="TResponse">Response Type</typeparam>
        /// <typeparam name="TRequest">Request Type</typeparam>
        /// <param name="requestUrl">Request URL</param>
        /// <param name="content">Request Object</param>
        /// <param name="headers">Http Headers</param>
        protected async Task<ApiResponse<TResponse>> PatchAsync<TResponse, TRequest>(String requestUrl, TRequest content, KeyValuePair<String, String>[] headers = null)
        {
            try
            {
                // PATCH is built from a method string, and the body is serialized with the
                // Microsoft date settings through CreateJsonContent.
                var requestMessage = new HttpRequestMessage(new HttpMethod("PATCH"), (new StringBuilder()).Append(BaseUri).Append(requestUrl).ToString()) { Content = CreateJsonContent(content) };
                foreach (var (key, value) in GetDefaultHeaders()) requestMessage.Headers.Add(key, value);
                if (headers != null) foreach (var (key, value) in headers) requestMessage.Headers.Add(key, value);
                var responseMessage = await Http.SendAsync(requestMessage);
                if (!responseMessage.IsSuccessStatusCode) return new ApiResponse<TResponse>() { Status = ("NetworkError"), Code = (Int32)responseMessage.StatusCode };
                var responseString = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<TResponse>>(responseString);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// HTTP Call Provider
        /// </summary>
        /// <typeparam name="TResponse">Response Type</typeparam>
        /// <typeparam name="TRequest">Request Type</typeparam>
        /// <param name="requestUrl">Request URL</param>
        /// <param name="content">Request Object</param>
        /// <param name="headers">Http Headers</param>
        protected async Task<ApiResponse<TResponse>> PutAsync<TResponse, TRequest>(String requestUrl, TRequest content, KeyValuePair<String, String>[] headers = null)
        {
            try
            {
                // PUT follows the same flow as PATCH: a JSON body, default headers first, then
                // caller headers, and the HTTP status as Code on failure.
                var requestMessage = new HttpRequestMessage(HttpMethod.Put, (new StringBuilder()).Append(BaseUri).Append(requestUrl).ToString()) { Content = CreateJsonContent(content) };
                foreach (var (key, value) in GetDefaultHeaders()) requestMessage.Headers.Add(key, value);
                if (headers != null) foreach (var (key, value) in headers) requestMessage.Headers.Add(key, value);
                var responseMessage = await Http.SendAsync(requestMessage);
                if (!responseMessage.IsSuccessStatusCode) return new ApiResponse<TResponse>() { Status = ("NetworkError"), Code = (Int32)responseMessage.StatusCode };
                var responseString = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<TResponse>>(responseString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// リクエストボディを作成する
        /// </summary>
        /// <typeparam name="TRequest">Request Type</typeparam>
        /// <param name="request">Request Body</param>
        /// <returns>Http Content</returns>
        protected HttpContent CreateJsonContent<TRequest>(TRequest request)
        {
            // The body is sent as UTF-8 with the application/json media type. A null request
            // serializes to the JSON literal null.
            return new StringContent(JsonConvert.SerializeObject(request, GetSerializerSettings()), Encoding.UTF8, ("application/json"));
        }

        /// <summary>
        /// セッションCookieを設定する
        /// </summary>
        /// <param name="state">Cookieの値</param>
        /// <returns>設定したセッションCookie</returns>
        public Cookie SetCookie(String state)
        {
            // The cookie is built from CookieDomain and the given state. It is kept in
            // SessionCookie and then added under BaseUri, so every later request through the
            // shared handler carries it.
            SessionCookie = (CookieHelpers.CookieFactory.CreateCookie(CookieDomain, state, true, true));
            Cookies.Add(BaseUri, SessionCookie);
            return SessionCookie;
        }

        /// <summary>
        /// Cookieをすべて失効させる
        /// </summary>
        protected void ExpireCookies()
        {
            // Marks every cookie the container returns for BaseUri as expired. The SessionCookie
            // field still refers to the last cookie set, so callers that test it must not treat a
            // non-null value as a live session.
            foreach (Cookie it in Cookies.GetCookies(BaseUri)) it.Expired = true;
        }

    }
}
