/*
 * Downloads a file with an HTTP GET through the inherited API client's HttpClient and default
 * headers, and wraps the outcome in an ApiResponse. A non-success status gives a response with
 * only a status message and the numeric status code. A success also carries the body as a stream.
 */
using System;

using System.IO;

using System.Net.Http;

using System.Threading.Tasks;

using ApiModels;

using Core;

using FileDownloads;

using Microsoft.Extensions.Options;

namespace HttpFileDownloads
{
    public class FileDownloader : ApiClientBase, IFileDownloader
    {
        /// <summary>
        /// Files are fetched from the home page's site, with its session cookie.
        /// </summary>
        public FileDownloader(IOptions<Settings.AppSettings3> options) : base(options.Value.ThirdValue, options.Value.FirstValue)
        {
        }

        public async Task<ApiResponse<Stream>> DownloadFile(string webFileUrl)
        {
            HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, webFileUrl);
            
            // The default headers are added to this one request message rather than being set on
            // the client itself.
            foreach (var (key, value) in this.GetDefaultHeaders())
                httpRequestMessage.Headers.Add(key, value);

            HttpResponseMessage response = await this.Http.SendAsync(httpRequestMessage);

            // Data is not set on this path, so callers should check Code before reading Data.
            if (!response.IsSuccessStatusCode)
                return new ApiResponse<Stream>
                {
                    Status = StringResources.StringTable.GetMessage(79676),
                    Code = (int) response.StatusCode
                };

            // The open content stream goes to the caller, who must read and dispose it; the
            // response message is not disposed here.
            var stream = await response.Content.ReadAsStreamAsync();

            return new ApiResponse<Stream>
            {
                Status = StringResources.StringTable.GetMessage(80276),
                Code = (int) response.StatusCode,
                Data = stream
            };
        }
    }
}
