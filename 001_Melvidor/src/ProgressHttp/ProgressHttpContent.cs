/*
 * Wraps another HttpContent and copies it to the request stream in chunks of 4096 bytes, calling a
 * progress callback with the bytes sent so far and the total after each chunk. The inner headers
 * are copied when the wrapper is built, and the total comes from the inner Content-Length.
 * Disposing the wrapper also disposes the inner content.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ProgressHttp;

internal class ProgressHttpContent : HttpContent
{
    private HttpContent innerContent;
    private int bufferSize;
    private Action<long, long> progress;

    public ProgressHttpContent(HttpContent content, Action<long, long> progress)
    {
        bufferSize = 4096;
        if (content == null)
        {
            throw new ArgumentNullException("content");
        }
        innerContent = content;
        this.progress = progress;
        // The inner headers are copied so that its Content-Type and Content-Length are sent with
        // the wrapper.
        foreach (var header in content.Headers)
        {
            base.Headers.Add(header.Key, header.Value);
        }
    }

    protected override Task SerializeToStreamAsync(Stream stream, TransportContext context)
    {
        return Task.Run(async () =>
        {
            var buffer = new byte[bufferSize];
            long totalBytes;
            // totalBytes is 0 when the inner content has no Content-Length, so the callback then
            // receives 0 as the total.
            TryComputeLength(out totalBytes);
            var uploadedBytes = 0;
            using (var input = await innerContent.ReadAsStreamAsync())
            {
                while (true)
                {
                    var length = input.Read(buffer, 0, buffer.Length);
                    if (length <= 0) break;
                    uploadedBytes += length;
                    // The callback runs before each chunk is written. For example, with 10000
                    // bytes and full reads, the calls are (4096, 10000), (8192, 10000) and (10000,
                    // 10000).
                    progress?.Invoke(uploadedBytes, totalBytes);
                    stream.Write(buffer, 0, length);
                    stream.Flush();
                }
            }
            stream.Flush();
        });
    }

    protected override bool TryComputeLength(out long length)
    {
        length = innerContent.Headers.ContentLength.GetValueOrDefault();
        // Claims a known length only when the inner content has one; otherwise it is reported as 0.
        return innerContent.Headers.ContentLength.HasValue;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            innerContent.Dispose();
        }

        base.Dispose(disposing);
    }
}
