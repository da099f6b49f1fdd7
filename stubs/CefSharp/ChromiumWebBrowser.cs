// Stand-in for CefSharp.WinForms (ChromiumWebBrowser, CefSettings). The control renders nothing:
// once its window handle exists it counts as initialized and "loads" its address at once (the
// loading-state and frame-load events fire, the address becomes the main frame's URL), so the
// program's load handlers run. Scripts sent to it are recorded by its main frame (CefSharp.Frame),
// and the objects bound through JavascriptObjectRepository are kept there.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class CefSettings : CefSettingsBase
    {
    }

    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly Browser _browser = new Browser();

        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public bool IsBrowserInitialized { get; private set; }

        public bool CanExecuteJavascriptInMainFrame { get; private set; }

        public IJavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public IBrowserSettings BrowserSettings { get; } = new BrowserSettings();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDownloadHandler DownloadHandler { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDragHandler DragHandler { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IContextMenuHandler MenuHandler { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IKeyboardHandler KeyboardHandler { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRequestHandler RequestHandler { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IResourceRequestHandlerFactory ResourceRequestHandlerFactory { get; set; }

        public event EventHandler IsBrowserInitializedChanged;

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

#pragma warning disable CS0067 // no page loads over a network here, so no load fails
        public event EventHandler<LoadErrorEventArgs> LoadError;
#pragma warning restore CS0067

        public IBrowser GetBrowser() => _browser;

        /// <summary>Shows the address; before the browser is initialized it is shown once it is.</summary>
        public void Load(string url)
        {
            Address = url;
            if (IsBrowserInitialized)
                ShowAddress();
        }

        public void Reload()
        {
            Load(Address);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            IsBrowserInitialized = true;
            IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
            ShowAddress();
        }

        private void ShowAddress()
        {
            ((Frame)_browser.MainFrame).Url = Address;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            CanExecuteJavascriptInMainFrame = true;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs());
        }
    }

    public interface IBrowserSettings
    {
        CefState WebGl { get; set; }
    }

    internal class BrowserSettings : IBrowserSettings
    {
        public CefState WebGl { get; set; }
    }
}
