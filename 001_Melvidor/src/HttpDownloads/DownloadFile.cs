/*
 * Downloads a URL into a byte array in 1024-byte chunks, retrying the whole request up to three
 * times and reporting through two handler lists. DownloadBytes drives the work: each chunk updates
 * the byte count and feeds ReportProgress, which sets the public counters and fires the progress
 * handlers. ReportProgress then calls DoChangeStatus, which sets StatusMessage and fires the
 * status handlers. Cancel sets a flag that the read loop checks after every chunk.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace HttpDownloads
{
    public class DownloadFile
    {
        protected string UserAgent = "melvidor_editor";
        private bool Abort = false;
        public long BytesDownloaded = 0, TotalBytes = 0;
        public string StatusMessage;
        public int ProgressPercent = 0;
        
        private EventHandler StartHandler, ProgressHandler;
        
        /// <summary>
        /// Adds without a lock. It combines the handler with the current list and publishes the
        /// result only if the field still holds the list it started from; otherwise it retries with
        /// the newer list, so concurrent adds and removes are not lost. The other three handler
        /// methods use the same loop.
        /// </summary>
        public void AddStatusChangedHandler(EventHandler value)
        {
            var localHandler = StartHandler;

            EventHandler newHandler;
            do
            {
                newHandler = localHandler;
                var handler = (EventHandler) System.Delegate.Combine(newHandler, value);
                localHandler = System.Threading.Interlocked.CompareExchange(
                    ref StartHandler, handler, newHandler);
            } while (localHandler != newHandler);
        }

        public void RemoveStatusChangedHandler(EventHandler value)
        {
            var localHandler = StartHandler;

            EventHandler newHandler;
            do
            {
                newHandler = localHandler;
                var handler = (EventHandler) System.Delegate.Remove(newHandler, value);
                localHandler = System.Threading.Interlocked.CompareExchange(
                    ref StartHandler, handler, newHandler);
            } while (localHandler != newHandler);
        }
        
        public void AddProgressChangedHandler(EventHandler value)
        {
            var localHandler = ProgressHandler;

            EventHandler newHandler;
            do
            {
                newHandler = localHandler;
                var handler = (EventHandler) System.Delegate.Combine(newHandler, value);
                localHandler = System.Threading.Interlocked.CompareExchange(
                    ref ProgressHandler, handler, newHandler);
            } while (localHandler != newHandler);
        }

        public void RemoveProgressChangedHandler(EventHandler value)
        {
            var localHandler = ProgressHandler;

            EventHandler newHandler;
            do
            {
                newHandler = localHandler;
                var handler = (EventHandler) System.Delegate.Remove(newHandler, value);
                localHandler = System.Threading.Interlocked.CompareExchange(
                    ref ProgressHandler, handler, newHandler);
            } while (localHandler != newHandler);
        }

        private readonly string url;

        public DownloadFile(string url)
        {
            this.url = url;
        }

        public byte[] DownloadBytes()
        {
            // Clears a Cancel left over from an earlier call.
            Abort = false;
            var error = false;
            Exception ex = null;
            var output = new List<byte>();

            DoChangeStatus("Booting download process...");
            
            // Each attempt issues a new request. An exception moves on to the next attempt and is
            // kept for rethrowing.
            for (var startingTries = 0; startingTries < 3; ++startingTries)
            {
                try
                {
                    var req = CreateRequest();
                    using (var resp = (HttpWebResponse) req.GetResponse())
                    using (var webStream = resp.GetResponseStream())
                    {
                        TotalBytes = resp.ContentLength;
                        var reader = new BinaryReader(webStream ?? throw new InvalidOperationException());

                        // A retry starts from an empty buffer, so bytes from a failed attempt are
                        // dropped.
                        output.Clear();
                        const int BatchSize = 1024;
                        long readBytes = 0;

                        // ContentLength is -1 when the server sends no length, and then only an
                        // empty chunk ends the loop.
                        while (TotalBytes < 0 || readBytes < TotalBytes)
                        {
                            var chunk = reader.ReadBytes(BatchSize);
                            if (chunk.Length == 0)
                                break;
                            output.AddRange(chunk);
                            readBytes += chunk.Length;
                            // Progress needs a positive total to divide by, so it is skipped while
                            // the length is unknown.
                            if (TotalBytes > 0)
                                ReportProgress(readBytes);

                            if (Abort)
                            {
                                webStream.Dispose();
                                resp.Close();
                                return null;
                            }
                        }

                        // With an unknown length the final count becomes the total, so the last
                        // report shows 100%.
                        if (TotalBytes < 0)
                            TotalBytes = readBytes;
                        ReportProgress(TotalBytes);
                        // Marks a completed read so that the exception from an earlier failed
                        // attempt is not rethrown.
                        error = true;
                        break;
                    }
                }
                catch (Exception e)
                {
                    ex = e;
                }
            }

            // The last exception surfaces only when no attempt finished.
            if (!error && (ex != null))
                throw ex;
            return output.ToArray();
        }

        public void Cancel()
        {
            Abort = true;
        }

        private HttpWebRequest CreateRequest()
        {
            var request = (HttpWebRequest) WebRequest.Create(this.url);

            // Timeout is in milliseconds, so this is 10 seconds.
            request.Timeout = 10_000;
            request.UserAgent = UserAgent;
            request.Method = "GET";

            return request;
        }

        private void DoChangeStatus(string status)
        {
            StatusMessage = status;
            StartHandler?.Invoke(this, new EventArgs());
        }

        protected void ReportProgress(long currentSize)
        {
            // For example, 512000 bytes of 2048000 gives 51200000 / 2048000 = 25. The multiply
            // comes before the integer divide so that small fractions do not truncate to zero.
            var currentPercentage = (int) (currentSize * 100 / TotalBytes);

            // Progress handlers fire only when the whole percentage changes, but the status text
            // below is refreshed on every call.
            if (ProgressPercent != currentPercentage)
            {
                ProgressPercent = currentPercentage;
                BytesDownloaded = currentSize;
                ProgressHandler?.Invoke(this, new EventArgs());
            }

            // Sizes are shown in megabytes with two decimals, so 2048000 bytes shows as 1.95MB.
            DoChangeStatus($"Downloading...\n {ProgressPercent}% - {BytesDownloaded / 1024.0f / 1024.0f:n2}MB of {TotalBytes / 1024.0f / 1024.0f:n2}MB");
        }
    }
}
