/*
 * Base for bridges between the page and the tab manager. It subscribes to the manager's go-to-URL
 * notifications and queues each event argument for subclasses to consume. It also offers helpers
 * to log out of the cloud and to open web links outside the app.
 */
using System;
using System.Diagnostics;
using BridgeEvents;
using Tabs;

namespace BrowserBridge.EventQueueing
{
    public abstract class BrowserBridgeBase
    {
        protected TabManagerBase TabsController;
        protected readonly EventQueue<BridgeEventArgs> PendingEvents;
        public abstract void RegisterCallback(object callback);
        protected BrowserBridgeBase(TabManagerBase tabsController)
        {
            PendingEvents = new EventQueue<BridgeEventArgs>();
            TabsController = tabsController;
            // Subscribing here means queueing starts once construction finishes.
            TabsController.AddGoToUrlHandler(EnqueueEvent);
        }

        private void EnqueueEvent(object sender, BridgeEventArgs e)
        {
			PendingEvents.Enqueue(e);
        }

        public void CheckAndActivate()
        {
            if (TabsController.HasCloudToken() && TabsController.IsCloudEnabled())
            {
                TabsController.LogoutAsync();
            }
        }

        public void OpenExternalUrl(string url)
        {
            // Only absolute http or https URLs pass; a relative path or any other scheme returns
            // silently without launching anything.
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)) {
                return;
            }

            // UseShellExecute hands the URL to the system's default handler.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
