/*
 * Stores a key-to-bytes entry table as two length-prefixed blobs followed by a zip archive on the
 * same stream. Save writes the entries under string-table keys 87080 and 87148, in that order,
 * each as an Int32 length and its raw bytes. It then zips every other entry under its key. Load
 * reads both parts back in the same order and puts the two blobs back under the same keys. Both
 * methods catch any exception, pass it to SetLastError and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Compression;

namespace BinaryZipStorage
{
    public class BinaryZipFileStorage : ChunkStorage.SerializableStore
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

                // Disposing this writer, and the archive inside it, also disposes fileStream, so
                // the caller's stream is closed once Save returns.
                using (BinaryWriter writer = new BinaryWriter(fileStream))
                {
                    // A missing key is written as a zero length with no bytes, which Load reads
                    // back as an empty array.
                    byte[] postprocessData = Entries.ContainsKey(StringResources.StringTable.GetMessage(87080)) ? Entries[StringResources.StringTable.GetMessage(87080)] : new byte[0];
                    byte[] additionalData = Entries.ContainsKey(StringResources.StringTable.GetMessage(87148)) ? Entries[StringResources.StringTable.GetMessage(87148)] : new byte[0];

                    writer.Write(postprocessData.Length);
                    writer.Write(postprocessData);

                    writer.Write(additionalData.Length);
                    writer.Write(additionalData);

                    // The archive starts at the stream's current position, right after the two
                    // header blobs, so the header has to be written first.
                    using (ZipArchive zip = new ZipArchive(fileStream, ZipArchiveMode.Create))
                    {
                        foreach (var kvp in this.Entries)
                        {
                            // The two header entries are left out of the zip so they are not
                            // stored twice.
                            if (!kvp.Key.Equals(StringResources.StringTable.GetMessage(87080)) && !kvp.Key.Equals(StringResources.StringTable.GetMessage(87148)))
                            {
                                using (Stream zipEntryWriter = zip.CreateEntry(kvp.Key, CompressionLevel.Optimal).Open())
                                {
                                    // Write data for current layer in chunks
                                    int i = 0;
                                    while (i < kvp.Value.Length)
                                    {
                                        // chunkSize is the smaller of BufferSize and the bytes
                                        // left: with 10 bytes and a BufferSize of 4 it writes 4, 4
                                        // and then 2, while i steps 0, 4, 8, 12 and the loop ends.
                                        // An empty array writes nothing but still creates an empty
                                        // entry.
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
                // Entries is cleared first, so a failed load leaves only what was read before the
                // exception.
                this.Entries.Clear();

                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read))
                {
                    byte[] postprocessData;
                    byte[] additionalData;

                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        // The archive is opened before the header is read; the reader then rewinds
                        // to position 0 to parse the two Int32-prefixed blobs that Save placed
                        // ahead of the zip data.
                        reader.BaseStream.Position = 0;
                        int postprocessLength = reader.ReadInt32();
                        postprocessData = reader.ReadBytes(postprocessLength);

                        int additionalLength = reader.ReadInt32();
                        additionalData = reader.ReadBytes(additionalLength);

                        foreach (var entry in zip.Entries)
                        {
                            var sliceEntryStream = entry.Open();

                            // Store layer data
                            List<byte> layerData = new List<byte>();

                            byte[] buffer = new byte[BufferSize];
                            int bytesRead = sliceEntryStream.Read(buffer, 0, BufferSize);

                            while (bytesRead > 0)
                            {
                                // Progress is reported as the outer stream's position over its
                                // length, so it follows compressed bytes consumed rather than
                                // decompressed bytes collected.
                                layerData.AddRange(buffer.Take(bytesRead));

                                // Report progress
                                this.ReportProgress(stream.Position, stream.Length);

                                bytesRead = sliceEntryStream.Read(buffer, 0, BufferSize);
                            }

                            this.Entries[entry.FullName] = layerData.ToArray();
                        }
                    }

                    // These are set after the zip entries, so both keys exist after every
                    // successful load, holding an empty array when Save had no entry for them.
                    Entries[StringResources.StringTable.GetMessage(87080)] = postprocessData;
                    Entries[StringResources.StringTable.GetMessage(87148)] = additionalData;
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
