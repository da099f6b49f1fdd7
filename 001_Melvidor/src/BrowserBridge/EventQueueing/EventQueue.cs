using System.Collections.Generic;
using System.Collections.Specialized;

namespace BrowserBridge.EventQueueing
{
    /// <summary>
    /// A queue that reports each item it takes in, so a bridge whose page is ready can pass an
    /// event on as soon as it is queued.
    /// </summary>
    public class EventQueue<T> : Queue<T>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public new void Enqueue(T item)
        {
            base.Enqueue(item);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
        }
    }
}
