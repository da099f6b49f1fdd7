// Stand-in for CefSharp's handler interfaces, request/resource types, callbacks and enums. The
// program implements the handlers and hands them to the browser; the stand-in browser renders
// nothing and loads nothing, so it never calls them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using CefSharp.Enums;
using CefSharp.Internals;

namespace CefSharp
{
    public interface IRequest : IDisposable
    {
        string Url { get; }
    }

    public interface ISslInfo
    {
    }

    public interface IRequestCallback : IDisposable
    {
    }

    public interface IAuthCallback : IDisposable
    {
    }

    public interface ISelectClientCertificateCallback : IDisposable
    {
    }

    public interface IDownloadItemCallback : IDisposable
    {
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }

        void Continue(string downloadPath, bool showDialog);
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; }
    }

    public interface IDragData
    {
        IList<string> FileNames { get; }
    }

    public class DraggableRegion
    {
    }

    public enum WindowOpenDisposition
    {
        Unknown,
        CurrentTab,
        SingletonTab,
        NewForegroundTab,
        NewBackgroundTab,
        NewPopup,
        NewWindow
    }

    public enum CefErrorCode
    {
        None = 0,
        Failed = -2,
        Aborted = -3
    }

    public enum CefTerminationStatus
    {
        AbnormalTermination,
        ProcessWasKilled,
        ProcessCrashed,
        OutOfMemory
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
            bool isSystemKey, ref bool isKeyboardShortcut);

        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
            bool isSystemKey);
    }

    public interface IDragHandler
    {
        bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask);

        void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions);
    }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);

        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    public interface IContextMenuHandler
    {
    }

    /// <summary>The browser's own context menu, unchanged (the program registers it as is).</summary>
    public class ContextMenuHandler : IContextMenuHandler
    {
    }

    public interface IResourceRequestHandler
    {
    }

    public interface IRequestHandler
    {
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect);

        bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl,
            WindowOpenDisposition targetDisposition, bool userGesture);

        bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo,
            IRequestCallback callback);

        void OnPluginCrashed(IWebBrowser chromiumWebBrowser, IBrowser browser, string pluginPath);

        bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port,
            string realm, string scheme, IAuthCallback callback);

        bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port,
            X509Certificate2Collection certificates, ISelectClientCertificateCallback callback);

        void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status);

        bool OnQuotaRequest(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, long newSize, IRequestCallback callback);

        void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser);

        void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser);

        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
            IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);
    }

    public interface IResourceRequestHandlerFactory
    {
    }

    /// <summary>Serves fixed data with its mime type for one URL.</summary>
    public class InMemoryResourceRequestHandler : IResourceRequestHandler
    {
        public InMemoryResourceRequestHandler(byte[] data, string mimeType)
        {
            Data = data;
            MimeType = mimeType;
        }

        public byte[] Data { get; }

        public string MimeType { get; }
    }

    /// <summary>Holds data registered per URL and hands out a handler for a request of that URL.</summary>
    public class ResourceRequestHandlerFactory : IResourceRequestHandlerFactory
    {
        public ConcurrentDictionary<string, ResourceRequestHandlerFactoryItem> Handlers { get; } =
            new ConcurrentDictionary<string, ResourceRequestHandlerFactoryItem>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// CefSharp accepts only an absolute URL, stores it in its normalized form and otherwise
        /// returns false. This stub keeps any string as given and always returns true.
        /// </summary>
        public virtual bool RegisterHandler(string url, byte[] data, string mimeType, bool oneTimeUse = false)
        {
            Handlers[url] = new ResourceRequestHandlerFactoryItem(data, mimeType, oneTimeUse);
            return true;
        }

        protected virtual IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
            IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            // CefSharp removes an entry registered with oneTimeUse once it hands it out. This stub
            // keeps it, so every request of that URL gets the data.
            return Handlers.TryGetValue(request.Url, out var item) ? new InMemoryResourceRequestHandler(item.Data, item.MimeType) : null;
        }
    }
}

namespace CefSharp.Internals
{
    public class ResourceRequestHandlerFactoryItem
    {
        public ResourceRequestHandlerFactoryItem(byte[] data, string mimeType, bool oneTimeUse)
        {
            Data = data;
            MimeType = mimeType;
            OneTimeUse = oneTimeUse;
        }

        public byte[] Data { get; }

        public string MimeType { get; }

        public bool OneTimeUse { get; }
    }
}

namespace CefSharp.Enums
{
    public enum KeyType
    {
        RawKeyDown,
        KeyDown,
        KeyUp,
        Char
    }

    [Flags]
    public enum CefEventFlags : uint
    {
        None = 0,
        ShiftDown = 1 << 1,
        ControlDown = 1 << 2,
        AltDown = 1 << 3
    }

    [Flags]
    public enum DragOperationsMask : uint
    {
        None = 0,
        Copy = 1,
        Link = 2,
        Generic = 4,
        Private = 8,
        Move = 16,
        Delete = 32,
        Every = uint.MaxValue
    }
}
