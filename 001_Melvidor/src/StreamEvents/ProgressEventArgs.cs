/*
 * Event data that carries a running byte count through a getter and setter.
 */
using System;

namespace StreamEvents
{
    public class ProgressEventArgs : EventArgs
    {
        private long _bytesTransferred;

        public long GetBytesTransferred() => _bytesTransferred;

        public void SetBytesTransferred(long value) => _bytesTransferred = value;
    }
}
