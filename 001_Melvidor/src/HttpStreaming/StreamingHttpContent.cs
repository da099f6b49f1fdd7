/*
 * Copies the inner content to a target stream in buffer-sized chunks and reports cumulative
 * progress as it goes.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace HttpStreaming
{
    internal partial class StreamingHttpContent : HttpContent
    {
        private async Task CopyToStreamAsync(Stream stream)
        {
            var buffer = new byte[BufferSize];
            var canCalculateLength = TryComputeLength(out var totalBytes);
            var totalUploadedBytes = 0;

            using (Stream contentStream = await InnerContent.ReadAsStreamAsync())
            {
            while (true)
            {
                var length = contentStream.Read(buffer, 0, buffer.Length);
                // Read returns 0 at end of stream, which ends the loop.
                if (0 >= length) break;

                totalUploadedBytes += length;
                // Progress is raised before the chunk is written, with the running byte count and
                // the total that TryComputeLength gave.
                ProgressChanged?.Invoke(totalUploadedBytes, totalBytes);

                stream.Write(buffer, 0, length);
                stream.Flush();
            }
            }

            stream.Flush();

        }
    }
}
