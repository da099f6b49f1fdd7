/*
 * Supplies browser request callbacks that leave navigation, popups and resource loading to default
 * behaviour. Credential, client-certificate and quota requests are all declined after their
 * callbacks are released. Certificate errors are left without a callback, which cancels the
 * affected request.
 */
using System.Security.Cryptography.X509Certificates;
using CefSharp;

namespace RequestHandling;

internal class RequestHandler : IRequestHandler
{
    /// <summary>
    /// False lets every navigation, including redirects, proceed.
    /// </summary>
    public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
    {
        return false;
    }

    public bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl,
        WindowOpenDisposition targetDisposition, bool userGesture)
    {
        return false;
    }

    /// <summary>
    /// Returning false without keeping the callback cancels the request that hit the certificate
    /// error.
    /// </summary>
    public bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo,
        IRequestCallback callback)
    {
        return false;
    }

    public void OnPluginCrashed(IWebBrowser chromiumWebBrowser, IBrowser browser, string pluginPath)
    {
    }

    public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port,
        string realm,
        string scheme, IAuthCallback callback)
    {
        // The callback is disposed before returning false, so the authentication request is
        // cancelled without prompting.
        callback.Dispose();
        return false;
    }

    public bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port,
        X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
    {
        // The callback is released and false selects default handling, so no certificate is chosen
        // here.
        callback.Dispose();
        return false;
    }

    public void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status)
    {
    }

    public bool OnQuotaRequest(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, long newSize, IRequestCallback callback)
    {
        // False cancels the storage quota request; the callback is disposed first.
        callback.Dispose();
        return false;
    }

    public void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser)
    {
    }

    public void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
    {
    }

    /// <summary>
    /// Null means no per-request resource handler, so loading takes the default path;
    /// disableDefaultHandling is left unchanged.
    /// </summary>
    public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
        IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
    {
        return null;
    }
}
