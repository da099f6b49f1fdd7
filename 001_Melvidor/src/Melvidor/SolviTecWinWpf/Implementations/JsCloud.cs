/*
 * Relays queued bridge events to a JavaScript callback in the embedded browser. Events added to
 * PendingEvents before any callback is registered wait in the queue. RegisterCallback stores the
 * callback, sends the waiting events in queue order, and then subscribes to queue changes so each
 * later addition is dequeued and sent at once. Logout and GoToUrl pass straight to base-class
 * members.
 */
namespace Melvidor.SolviTecWinWpf.Implementations
{
    using System.Collections.Specialized;
    using System.Net;
    using CefSharp;
    using global::BrowserBridge.EventQueueing;
    using global::Tabs;
    using global::BridgeEvents;
    using global::BrowserBridge;

    public class JsCloud : BrowserBridgeBase, IBrowserBridge
    {
        private IJavascriptCallback _cloudBrowser;

        /// <summary>
        /// SecurityProtocol is process-wide, so this assignment limits every later
        /// ServicePointManager connection in the process to TLS 1.1 and 1.2.
        /// </summary>
        public JsCloud(TabManagerBase tabsController) : base(tabsController) => ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

        public override void RegisterCallback(object callback)
        {
            _cloudBrowser = (IJavascriptCallback)callback;

            // Drains the events that arrived before registration, oldest first.
            while (PendingEvents.Count > 0)
            {
                BridgeEventArgs callbackAddress = PendingEvents.Dequeue();

                // Asynchronously execute javascript on specific callback address with given data in string format.
                _cloudBrowser.ExecuteAsync(callbackAddress.GetMethod(), callbackAddress.GetParameters());
            }

            // Removing before adding keeps a single handler attached when RegisterCallback runs
            // more than once, so each added event is dispatched once.
            PendingEvents.CollectionChanged -= FunctionsQueue_CollectionChanged;
            PendingEvents.CollectionChanged += FunctionsQueue_CollectionChanged;
        }

        private void FunctionsQueue_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

            // Only additions trigger dispatch; every other change notification is ignored.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Takes one item from the head of the queue per add notification.
                BridgeEventArgs callbackAddress = PendingEvents.Dequeue();

                if (callbackAddress != null)
                {
                    // Asynchronously execute javascript on specific callback address with given data in string format.
                    _cloudBrowser.ExecuteAsync(callbackAddress.GetMethod(), callbackAddress.GetParameters());
                }
            }
        }

        void IBrowserBridge.Logout() => CheckAndActivate();

        void IBrowserBridge.GoToUrl(string url) => OpenExternalUrl(url);
    }
}
