/*
 * Copies a request's method, URI, version, properties and headers, and buffers HttpContent into
 * memory so its body can be read again; the two helpers work independently.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace App.Http;

public static class HttpExtensions
{
    #region Public methods

    public static HttpRequestMessage CloneRequest(
        this HttpRequestMessage httpRequestMessage)
    {
        // The clone carries no Content, so a body must be attached separately, such as a buffered
        // copy from BufferContentAsync.
        var newHttpRequestMessage = new HttpRequestMessage(httpRequestMessage.Method, httpRequestMessage.RequestUri)
        {
            Version = httpRequestMessage.Version,
        };

        foreach (var property in httpRequestMessage.Properties) newHttpRequestMessage.Properties.Add(property);
        foreach (var header in httpRequestMessage.Headers)
            newHttpRequestMessage.Headers.TryAddWithoutValidation(header.Key, header.Value);

        return newHttpRequestMessage;
    }

    public static async Task<HttpContent> BufferContentAsync(this HttpContent httpContent)
    {
        if (httpContent is null) return null;

        var result = new MemoryStream();
        await httpContent.CopyToAsync(result).ConfigureAwait(false);

        // Rewind so StreamContent reads the copied bytes from the start rather than from the end.
        result.Position = 0;
        var newStreamContent = new StreamContent(result);
        foreach ((string key, var value) in httpContent.Headers) newStreamContent.Headers.Add(key, value);

        return newStreamContent;
    }

    #endregion
}
