/*
 * Wraps a stream and keeps a running total of the bytes read and written, raising BytesTransferred
 * with that total after every Read and Write call. The total needs no length or position, so it
 * works on non-seekable streams. Seek, SetLength and Position changes are forwarded without
 * touching it.
 */
using System;
using System.IO;
using StreamEvents;

namespace StreamProgress
{
    public class ProgressStream : Stream
    {
        protected Stream innerStream;
        /// <summary>
        /// Counts both directions and is never reset; for example, reads of 4096 and then 1000
        /// bytes report 4096 and then 5096.
        /// </summary>
        private long _totalBytes;
        private event EventHandler<ProgressEventArgs> BytesTransferred;

        public void AddBytesTransferredHandler(EventHandler<ProgressEventArgs> handler) => BytesTransferred += handler;

        public void RemoveBytesTransferredHandler(EventHandler<ProgressEventArgs> handler) => BytesTransferred -= handler;

        // Constructors
        public ProgressStream(Stream stream)
        {
            innerStream = stream;
        }

        // Base stream methods and property implementations
        public override void Flush()
        {
            innerStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return innerStream.Seek(offset, origin);
        }
        public override void SetLength(long value)
        {
            innerStream.SetLength(value);
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = innerStream.Read(buffer, offset, count);
            // Adds the bytes actually read, so a 0-byte read at the end of the stream leaves the
            // total unchanged but still raises the event.
            _totalBytes += read;
            var args = new ProgressEventArgs();
            args.SetBytesTransferred(_totalBytes);
            OnBytesTransferred(args);
            return read;
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            innerStream.Write(buffer, offset, count);
            // Adds the requested count, since Write returns nothing.
            _totalBytes += count;
            var args = new ProgressEventArgs();
            args.SetBytesTransferred(_totalBytes);
            OnBytesTransferred(args);
        }
        public override bool CanRead => innerStream.CanRead;
        public override bool CanSeek => innerStream.CanSeek;
        public override bool CanWrite => innerStream.CanWrite;
        public override long Length => innerStream.Length;
        public override long Position { get => innerStream.Position; set => innerStream.Position = value; }

        public override void Close()
        {
            innerStream.Close();
        }
        protected virtual void OnBytesTransferred(ProgressEventArgs e) => BytesTransferred?.Invoke(this, e);
    }
}
