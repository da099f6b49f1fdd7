/*
 * Wraps another stream and forwards every operation to it. After reads, writes, seeks and position
 * changes it raises ProgressChanged with the position as a whole percentage of the length. The
 * event itself is private, so subscribers attach through AddProgressChanged and
 * RemoveProgressChanged. An optional CancellationTokenSource set with SetCancellationSource stops
 * the reporting once cancellation is requested, while the forwarded I/O keeps running.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace ProgressStreams
{
    public class ProgressStream : Stream, IDisposable
    {
        private Stream _baseStream;
        private event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        private int _lastProgress;
        private CancellationTokenSource _cancellationSource;
        
        // Constructors
        public ProgressStream(Stream stream)
        {
            SetBaseStream(stream);
            // Starts at -1 so that the first report, even one at 0%, differs from it and fires.
            _lastProgress = -1;
        }

        // Summary: Gets the underlying stream.
        public Stream GetBaseStream() => _baseStream;

        private void SetBaseStream(Stream obj) => _baseStream = obj;

        // Base stream methods and property implementations
        public override void Close() => GetBaseStream().Close();
        /// <summary>
        /// Stream.Dispose runs the overridden Close, which closes the wrapped stream, and the
        /// wrapped stream is then disposed as well.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
            GetBaseStream().Dispose();
        }
        public override void Flush() => GetBaseStream().Flush();

        /// <summary>
        /// The begin calls only forward, and progress is reported in EndRead and EndWrite once the
        /// operation has completed.
        /// </summary>
        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback,
            object state) =>
            GetBaseStream().BeginRead(buffer, offset, count, callback, state);

        public override int EndRead(IAsyncResult asyncResult)
        {
            var result = GetBaseStream().EndRead(asyncResult);
            ReportProgress();
            return result;
        }
        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback,
            object state) =>
            GetBaseStream().BeginWrite(buffer, offset, count, callback, state);

        public override void EndWrite(IAsyncResult asyncResult)
        {
            GetBaseStream().EndWrite(asyncResult);
            ReportProgress();
        }
        /// <summary>
        /// Seeking also reports, so moving backwards can lower the reported percentage.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            var result = GetBaseStream().Seek(offset, origin);
            ReportProgress();
            return result;
        }
        public override void SetLength(long value) => GetBaseStream().SetLength(value);

        public override int Read(byte[] buffer, int offset, int count)
        {
            var result = GetBaseStream().Read(buffer, offset, count);
            ReportProgress();
            return result;
        }

        public override int ReadByte()
        {
            var result = GetBaseStream().ReadByte();
            ReportProgress();
            return result;
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            GetBaseStream().Write(buffer, offset, count);
            ReportProgress();
        }

        public override void WriteByte(byte value)
        {
            GetBaseStream().WriteByte(value);
            ReportProgress();
        }
        public override bool CanRead => GetBaseStream().CanRead;
        public override bool CanSeek => GetBaseStream().CanSeek;
        public override bool CanTimeout => GetBaseStream().CanTimeout;
        public override bool CanWrite => GetBaseStream().CanWrite;
        public override long Length => GetBaseStream().Length;

        public override long Position
        {
            get => GetBaseStream().Position;
            set
            {
                GetBaseStream().Position = value;
                ReportProgress();
            }
        }

        public void AddProgressChanged(EventHandler<ProgressChangedEventArgs> handler) => ProgressChanged += handler;

        public void RemoveProgressChanged(EventHandler<ProgressChangedEventArgs> handler) => ProgressChanged -= handler;

        // Progress Changed
        protected virtual void ReportProgress()
        {
            // The guards run in order: a cancelled, non-seekable or empty stream reports nothing,
            // and the empty check also keeps the division below from dividing by zero.
            if (GetCancellationSource() != null && GetCancellationSource().IsCancellationRequested)
                return;
            if (!GetBaseStream().CanSeek)
                return;
            var length = GetBaseStream().Length;
            if (length == 0)
                return;
            // Integer percentage, truncated: position 512 of length 2048 gives 25, and 2047 of
            // 2048 gives 99, so 100 appears only at the very end.
            var progress = GetBaseStream().Position * 100L / length;
            
            // Only a change of whole percent raises the event, so many small reads within one
            // percent give a single notification.
            if (ProgressChanged != null && progress != _lastProgress)
            {
                _lastProgress = (int)progress;
                ProgressChanged(this, new ProgressChangedEventArgs(_lastProgress, null));
            }
        }

        public override int ReadTimeout { get => GetBaseStream().ReadTimeout; set => GetBaseStream().ReadTimeout = value; }
        public override int WriteTimeout { get => GetBaseStream().WriteTimeout; set => GetBaseStream().WriteTimeout = value; }
        public CancellationTokenSource GetCancellationSource() => _cancellationSource;

        public void SetCancellationSource(CancellationTokenSource setCancel) => _cancellationSource = setCancel;
    }
}
