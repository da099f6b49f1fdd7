/*
 * Downloads the content at a URL with HTTP GET into a byte array, making up to three attempts and
 * rethrowing the last error if none succeeds. While it reads in 1024-byte chunks, it updates the
 * public progress fields and raises StatusChanged and PercentChanged through SetStatus and
 * SetProgress. Cancel sets a flag that the read loop checks after each chunk; when the flag is
 * set, DownloadUpdate closes the response and returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Melvidor.Updater
{
    public class Downloader
    {
        private const int _connectionTimeout = 10000;
        private const int _connectionRetries = 3;
        /// <summary>
        /// Cleared at the start of each DownloadUpdate and set by Cancel; the read loop checks it
        /// once per chunk.
        /// </summary>
        private bool _cancel;
        public event EventHandler StatusChanged;
        public event EventHandler PercentChanged;

        protected string _userAgent = "Melvidor SolviTec Updater";
        public long BytesDownloaded;
        /// <summary>
        /// Holds the response length, or -1 when the server sends none; in that case it is replaced
        /// by the received byte count once the stream ends.
        /// </summary>
        public long bytesAll;
        public string Status;
        public int Percent;
        readonly string Url;

        public Downloader(string url)
        {
            Url = url;
        }

        public byte[] DownloadUpdate()
        {
            _cancel = false;
            bool connectionOk = false;
            Exception exception = null;
            List<byte> stream = new List<byte>();
            SetStatus("Connecting...");
            for (int i = 0; i < _connectionRetries; i++)
            {
                try
                {
                    WebRequest request = SetWebRequest();
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())

                    using (Stream streamResponse = response.GetResponseStream())
                    {
                        bytesAll = response.ContentLength;
                        BinaryReader reader = new BinaryReader(streamResponse ?? throw new InvalidOperationException());
                        // Drops bytes kept from an earlier failed attempt, so a retry starts from
                        // an empty buffer.
                        stream.Clear();

                        const int bufferLength = 1024;
                        long offset = 0;
                        // With no length, the loop ends only when ReadBytes returns an empty
                        // chunk, and progress is reported once, at the end.
                        bool unknownLength = bytesAll < 0;
                        while (unknownLength || offset < bytesAll)
                        {
                            byte[] chunk = reader.ReadBytes(bufferLength);
                            if (unknownLength && chunk.Length == 0)
                            {
                                break;
                            }
                            stream.AddRange(chunk);
                            // Advances by the full buffer size for each chunk read, and this
                            // offset is the value passed to SetProgress.
                            offset += bufferLength;
                            if (!unknownLength)
                            {
                                SetProgress(offset);
                            }
                            if (!_cancel)
                            {
                                continue;
                            }

                            streamResponse.Dispose();
                            response.Close();
                            return null;
                        }
                        if (unknownLength)
                        {
                            bytesAll = stream.Count;
                        }
                        SetProgress(bytesAll);
                    }

                    connectionOk = true;
                    break;
                }
                catch (Exception e)
                {
                    // Kept so that, if every attempt fails, the last error is rethrown after the
                    // loop.
                    exception = e;
                }
            }

            if (connectionOk == false && exception != null)
            {
                throw exception;
            }
            return stream.ToArray();
        }

        public void Cancel()
        {
            _cancel = true;
        }

        HttpWebRequest SetWebRequest()
        {
            HttpWebRequest ret = (HttpWebRequest)WebRequest.Create(Url);
            ret.Timeout = _connectionTimeout;
            ret.UserAgent = _userAgent;
            ret.Method = "GET";
            return ret;
        }

        void SetStatus(string status)
        {
            Status = status;
            StatusChanged?.Invoke(this, new EventArgs());
        }

        protected void SetProgress(long i)
        {
            const float megabyte = 1024 * 1024;

            // Integer division truncates: with 2500 bytes in all, an offset of 1024 gives
            // 1024*100/2500 = 40.
            int percent = (int)(i * 100 / bytesAll);
            // BytesDownloaded and PercentChanged change only when the whole percent moves, but the
            // status text is rebuilt on every call.
            if (Percent != percent)
            {
                Percent = percent;
                BytesDownloaded = i;
                PercentChanged?.Invoke(this, new EventArgs());
            }

            SetStatus($"Downloading {Percent}% ({BytesDownloaded / megabyte:0.00}/{bytesAll / megabyte:0.00}MB)");
        }
    }
}
