/*
 * Holds one in-process clipboard value and notifies subscribers each time it is set. Subscribers
 * are added and removed through lock-free compare-and-swap loops on a shared delegate field.
 * CopyToClipboard writes through the private property, which stores the value and then calls the
 * change handler. GetClipboardData reads the stored value back.
 */
using System;
using Melvidor.Shared.Interop;

namespace Clipboard
{
    public class ClipboardHost : IClipboardService
    {
        private EventHandler _clipboardChanged;
        private object _clipboardData;

        public void AddClipboardChanged(EventHandler value)
        {
            EventHandler eventHandler = _clipboardChanged;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                // CompareExchange stores the combined delegate only if the field still holds the
                // snapshot. Otherwise it returns the newer value and the loop retries, so an add
                // that races with another add or remove is not lost.
                eventHandler = System.Threading.Interlocked.CompareExchange(ref _clipboardChanged, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }

        public void RemoveClipboardChanged(EventHandler value)
        {
            EventHandler eventHandler = _clipboardChanged;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref _clipboardChanged, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }

        private object ClipboardData
        {
            get { return _clipboardData; }
            set
            {
                _clipboardData = value;
                if (_clipboardChanged != null)
                {
                    // The handler gets the new data as its sender and null event args, and runs on
                    // the thread that set the value.
                    _clipboardChanged(_clipboardData, null);
                }
            }
        }

        public void CopyToClipboard(object data)
        {
            ClipboardData = data;
        }

        public object GetClipboardData() => ClipboardData;
    }
}
