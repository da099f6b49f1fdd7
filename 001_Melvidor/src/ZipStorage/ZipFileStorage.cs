/*
 * Stores a key-to-bytes entry table as a zip archive with one entry per key and no extra header,
 * and reads it back. Save writes each value in BufferSize slices and reports the bytes written so
 * far against the total. Load decompresses each entry in BufferSize reads. Both catch any
 * exception, pass it to SetLastError and return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace ZipStorage
{
    public class ZipFileStorage : ChunkStorage.SerializableStore
    {
        public override bool Save(Stream fileStream)
        {
            try
            {
                // Calculate the total size of data to save
                int totalSizeToSave = 0;
                foreach (var kvp in this.Entries)
                {
                    totalSizeToSave += kvp.Value.Length;
                }

                int savedSize = 0;

                // Disposing the archive in Create mode writes the zip's central directory and also
                // disposes fileStream.
                using (ZipArchive zip = new ZipArchive(fileStream, ZipArchiveMode.Create))
                {
                    // Add slice layers
                    foreach (var kvp in this.Entries)
                    {
                        using (Stream zipEntryWriter = zip.CreateEntry(kvp.Key, CompressionLevel.Optimal).Open())
                        {
                            // Write data for current layer in chunks

                            int i = 0;
                            while (i < kvp.Value.Length)
                            {
                                // This is the smaller of BufferSize and the bytes left: 10 bytes
                                // with a BufferSize of 4 give writes of 4, 4 and 2. An empty value
                                // still yields an empty entry.
                                int chunkSize = BufferSize > kvp.Value.Length - i
                                    ? kvp.Value.Length - i
                                    : BufferSize;
                                zipEntryWriter.Write(kvp.Value, i, chunkSize);
                                savedSize += chunkSize;

                                // Report saving progress
                                this.ReportProgress(savedSize, totalSizeToSave);

                                i += BufferSize;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                this.SetLastError(ex);
                return false;
            }
        }

        public override bool Load(Stream stream)
        {
            try
            {
                // Entries is cleared up front, so a failed load leaves only the entries read
                // before the exception.
                this.Entries.Clear();

                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read))
                {
                    foreach (var entry in zip.Entries)
                    {
                        var sliceEntryStream = entry.Open();

                        // Store layer data
                        List<byte> layerData = new List<byte>();

                        byte[] buffer = new byte[BufferSize];
                        int bytesRead = sliceEntryStream.Read(buffer, 0, BufferSize);

                        while (bytesRead > 0)
                        {
                            // Progress is the compressed stream's position over its length, not
                            // the count of decompressed bytes gathered.
                            layerData.AddRange(buffer.Take(bytesRead));

                            // Report progress
                            this.ReportProgress(stream.Position, stream.Length);

                            bytesRead = sliceEntryStream.Read(buffer, 0, BufferSize);
                        }

                        // Keys are the entries' full names, so a later entry with the same name
                        // overwrites an earlier one.
                        this.Entries[entry.FullName] = layerData.ToArray();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                this.SetLastError(ex);
                return false;
            }
        }
    }
}
