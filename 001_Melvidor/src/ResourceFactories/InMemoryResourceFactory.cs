/*
 * Serves registered in-memory content to matching browser requests by looking up the request URL
 * in the inherited Handlers map. Entries marked one-time are removed on their first match.
 */
using CefSharp;
using CefSharp.Internals;

namespace ResourceFactories;

public class InMemoryResourceFactory : ResourceRequestHandlerFactory
{
    protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
        IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
    {
        try
        {
            var queryIndex = request.Url.IndexOf('?');
            // For URLs containing "ixnet" the query is cut before lookup, so ".../a?x=1" matches
            // an entry for ".../a"; other URLs must match including any query.
            var url = request.Url.Contains("ixnet") && queryIndex >= 0 ? request.Url.Substring(0, queryIndex) : request.Url;
            if (Handlers.TryGetValue(url, out var handlerFactory))
            {
                if (handlerFactory.OneTimeUse)
                {
                    // Removal happens before the handler is built, so a one-time entry serves only
                    // this request.
                    Handlers.TryRemove(url, out _);
                }

                return new InMemoryResourceRequestHandler(handlerFactory.Data, handlerFactory.MimeType);
            }

            // Null leaves unregistered URLs to default loading.
            return null;
        }
        finally
        {
            // The request is disposed on every exit, including the null return and exceptions.
            request.Dispose();
        }
    }
}
