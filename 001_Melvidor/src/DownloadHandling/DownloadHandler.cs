/*
 * Forwards browser download notifications to subscribers and then lets each new download proceed
 * through a save dialog. Subscribers live in two multicast delegate fields, one per notification,
 * changed only through lock-free add and remove methods. On a new download, subscribers run first;
 * then the download continues under the suggested file name and the callback is disposed. Update
 * notifications only invoke subscribers.
 */
using System;
using CefSharp;

namespace DownloadHandling;

public class DownloadHandler : IDownloadHandler
{
    /// <summary>
    /// Multicast list of before-download subscribers; it is null while none is attached, which the
    /// null-conditional invoke relies on.
    /// </summary>
    private EventHandler<DownloadItem> _onBeforeDownloadFired;
    private EventHandler<DownloadItem> _onDownloadUpdatedFired;

    public void AddBeforeDownloadHandler(EventHandler<DownloadItem> value)
    {
        EventHandler<DownloadItem> eventHandler = _onBeforeDownloadFired;
        EventHandler<DownloadItem> eventHandler2;
        // Retry loop: CompareExchange swaps in the combined list only if the field still holds the
        // snapshot, and returns what it found; if another thread changed the field in between, the
        // combine is redone on the newer list.
        do
        {
            eventHandler2 = eventHandler;
            EventHandler<DownloadItem> value2 = (EventHandler<DownloadItem>)System.Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _onBeforeDownloadFired, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RemoveBeforeDownloadHandler(EventHandler<DownloadItem> value)
    {
        EventHandler<DownloadItem> eventHandler = _onBeforeDownloadFired;
        EventHandler<DownloadItem> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            // Delegate.Remove drops the last occurrence of the handler; removing one never added
            // leaves the list unchanged, and removing the only one sets the field back to null.
            EventHandler<DownloadItem> value2 = (EventHandler<DownloadItem>)System.Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _onBeforeDownloadFired, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void AddDownloadUpdatedHandler(EventHandler<DownloadItem> value)
    {
        EventHandler<DownloadItem> eventHandler = _onDownloadUpdatedFired;
        EventHandler<DownloadItem> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler<DownloadItem> value2 = (EventHandler<DownloadItem>)System.Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _onDownloadUpdatedFired, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RemoveDownloadUpdatedHandler(EventHandler<DownloadItem> value)
    {
        EventHandler<DownloadItem> eventHandler = _onDownloadUpdatedFired;
        EventHandler<DownloadItem> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler<DownloadItem> value2 = (EventHandler<DownloadItem>)System.Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref _onDownloadUpdatedFired, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RaiseBeforeDownload(IBrowser _, DownloadItem downloadItem, IBeforeDownloadCallback callback)
    {
        // Subscribers run synchronously before the callback is touched, so they see the item
        // before the save dialog opens.
        _onBeforeDownloadFired?.Invoke(this, downloadItem);
        // An already disposed callback is skipped; otherwise the using block disposes it right
        // after Continue, so it is used at most once here.
        if (!callback.IsDisposed)
        {
            using (callback)
            {
                // The suggested file name becomes the default in the save dialog, where the user
                // picks the final location.
                callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
            }
        }
    }

    public void RaiseDownloadUpdated(IBrowser _, DownloadItem downloadItem, IDownloadItemCallback __)
    {
        _onDownloadUpdatedFired?.Invoke(this, downloadItem);
    }

    /// <summary>
    /// Same steps as RaiseBeforeDownload: notify subscribers, then continue with the dialog and
    /// dispose the callback.
    /// </summary>
    public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
    {
        _onBeforeDownloadFired?.Invoke(this, downloadItem);
        if (!callback.IsDisposed)
        {
            using (callback)
            {
                callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
            }
        }
    }

    public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback __)
    {
        _onDownloadUpdatedFired?.Invoke(this, downloadItem);
    }
}
