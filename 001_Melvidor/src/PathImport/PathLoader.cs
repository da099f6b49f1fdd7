/*
 * Reads a text file of alternating kind and value lines and splits it into elements bounded by
 * start and end marker records. Each element goes to a transform chosen by its kind-2 record. That
 * transform receives the PathSet built so far and returns the next one, so paths accumulate over
 * the whole file. GetLayers then merges paths with the point merger, rounds and deduplicates
 * points, and keeps paths with more than two points. Cancellation is checked and progress raised
 * once per record pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Geometry.Mesh;
using OperationProgress;
using PathJoiners;
using PathStore;
using Processing.Transforms;
using ReaderFactories;
using StringResources;
using Melvidor.Data;
using DeviceLookups;
using PointMerging;
using ModelReading;

namespace PathImport
{
    public sealed class PathLoader : IOperationProgress, IModelReader
    {
        /// <summary>
        /// Both markers are kind-0 records whose values come from the string table; a record
        /// matches only if its kind and text both equal the marker's.
        /// </summary>
        private readonly LineRecord ShellStart;
        private readonly LineRecord ShellEnd;
        private readonly IDeviceLookup RecordInterpreter;
        private readonly IPointMerger WindowsRecordMapper;
        /// <summary>
        /// Starts at 0, so a 0% progress event is never raised.
        /// </summary>
        private int _lastReportedProgress = 0;
        /// <summary>
        /// Replaced after every element by the transform's result; GetLayers also changes it in
        /// place.
        /// </summary>
        private PathSet currentElement = new PathSet();
        public CancellationTokenSource CancelToken { get; set; }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public PathLoader()
        {

            ShellStart = new LineRecord
            {
                Kind = 0,
                Value = StringTable.GetMessage(38776)
            };

            ShellEnd = new LineRecord
            {
                Kind = 0,
                Value = StringTable.GetMessage(38794)
            };

            RecordInterpreter = new ModelReaderFactory();
            WindowsRecordMapper = new PathJoiner();
        }
        /// <summary>
        /// Read Zip3 All File From Path
        /// </summary>
        /// <param name="filePath"></param>
        public void Read(string filePath)
        {
            using (StreamReader streamReader = new StreamReader(filePath))
            {
                List<LineRecord> lines = new List<LineRecord>();
                LineRecord record;

                while ((record = readNext(streamReader)) != null)
                {
                    // Cancellation is checked before the record is used, so a cancelled read
                    // parses nothing further.
                    ThrowIfCancelNeeded(streamReader);
                    ReportProgress(streamReader);

                    // A start marker discards whatever was collected since the last element,
                    // including any records that came between an end and the next start.
                    if (IsStart(record))
                    {
                        lines = new List<LineRecord>();
                    }
                    lines.Add(record);
                    // The end marker is added before parsing, so the element passed to Parse runs
                    // from start to end inclusive.
                    if (IsEnd(record))
                    {
                        Parse(lines);
                    }
                }
                streamReader.Close();
            }
        }
        /// <summary>
        /// Read Zip3 All File From Stream
        /// </summary>
        /// <param name="fs"></param>
        public void ReadFromStream(Stream fs)
        {
            // fs must report Length and Position for progress, and closing this reader at the end
            // also closes fs.
            StreamReader streamReader = new StreamReader(fs);
            List<LineRecord> lines = new List<LineRecord>();
            LineRecord record;
            while ((record = readNext(streamReader)) != null)
            {
                ThrowIfCancelNeeded(streamReader);
                ReportProgress(streamReader);
                if (IsStart(record))
                {
                    lines = new List<LineRecord>();
                }
                lines.Add(record);
                if (IsEnd(record))
                {
                    Parse(lines);
                }
            }
            streamReader.Close();
        }
        /// <summary>
        /// Merging runs first, so rounding and deduplication see the merged paths; both steps work
        /// on currentElement, so a second call starts from already merged data.
        /// </summary>
        public List<List<Point3>> GetLayers()
        {
            RemoveRedundantKeyWhole();
            return RemoveDuplicatedPath();
        }
        private void RemoveRedundantKeyWhole()
        {
            if (currentElement.Paths.Count > 1)
            {
                bool a;
                do
                {
                    a = false;
                    // Walks paths from the last down to the second and offers each one with at
                    // least two points to every earlier path; index 0 can only receive.
                    for (int i = currentElement.Paths.Count - 1; i > 0; i--)
                    {
                        if (currentElement.Paths[i] != null && currentElement.Paths[i].Count > 1)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (currentElement.Paths[j] != null)
                                {
                                    int before = currentElement.Paths[j].Count;
                                    currentElement.Paths[j] = WindowsRecordMapper.MergePointLayers(currentElement.Paths[j], currentElement.Paths[i]);
                                    int after = currentElement.Paths[j].Count;
                                    // A larger count counts as a merge: the source path is nulled,
                                    // left for RemoveDuplicatedPath to drop, and passes repeat
                                    // until one full pass merges nothing.
                                    if (before < after)
                                    {
                                        a = true;
                                        currentElement.Paths[i] = null;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                while (a);
            }
        }
        private List<List<Point3>> RemoveDuplicatedPath()
        {
            // Drops nulled paths and copies only X and Y, rounded to 4 decimals, before Distinct;
            // for example (1.00001, 0) becomes (1, 0). Paths left with two or fewer points are
            // removed.
            return (from p in currentElement.Paths.Where(p => p != null).Select(p => p.Select(o =>
            new Point3
            {
                X = (float)Math.Round(o.X, 4),
                Y = (float)Math.Round(o.Y, 4)
            }).Distinct().ToList()).Where(p => p.Count > 2)
                    select p).ToList();
        }
        /// <summary>
        /// read next Import Record Pair [int tag][string value]
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private LineRecord readNext(StreamReader reader)
        {
            // Reads a key line and then a value line; end of file on either one ends the import,
            // so a trailing unpaired key is ignored.
            var key = reader.ReadLine();
            if (key == null)
                return null;

            var value = reader.ReadLine();
            if (value == null)
                return null;

            var record = new LineRecord();
            // int.Parse throws FormatException on a non-numeric key line, which aborts the read.
            record.Kind = int.Parse(key);
            record.Value = value;
            return record;
        }
        /// <summary>
        /// Check if Zip3 new element start
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private bool IsStart(LineRecord record) => record.Kind == ShellStart.Kind && record.Value == ShellStart.Value;
        /// <summary>
        /// Check if Zip3 element end
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private bool IsEnd(LineRecord record) => record.Kind == ShellEnd.Kind && record.Value == ShellEnd.Value;
        /// <summary>
        /// Record parse (Record Set / 1 Element)
        /// </summary>
        /// <param name="records"></param>
        private void Parse(List<LineRecord> records)
        {
            // The sign is the value of the element's first kind-2 record; an element without one
            // makes First throw InvalidOperationException.
            string sign = GetElementSign(records);                          // Select a function by this Zip3 sign.
            ITransform zip3ParserTypeV370 = RecordInterpreter.FindDevice(sign);
            // The transform gets the PathSet so far and its return value replaces it, so each
            // element builds on all earlier ones.
            currentElement = zip3ParserTypeV370.Apply(records, currentElement); // Parse
        }
        /// <summary>
        /// Elements Has Own Sign
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        private string GetElementSign(List<LineRecord> records) => records.First(j => j.Kind == 2).Value;

        #region [Progress] Reporting
        private void ThrowIfCancelNeeded(StreamReader streamReader)
        {
            var cancellationTokenSource = CancelToken;
            // A null CancelToken means the read cannot be cancelled.
            if (cancellationTokenSource == null || !cancellationTokenSource.IsCancellationRequested) { return; }
            // The reader is closed before throwing; in ReadFromStream this also closes the
            // caller's stream.
            streamReader.Close();
            throw new OperationCanceledException(CancelToken.Token);
        }
        /// <summary>
        /// Position belongs to the underlying stream, which StreamReader reads ahead in buffered
        /// blocks, so the percentage moves in jumps.
        /// </summary>
        private void ReportProgress(StreamReader streamReader) => ReportProgress(streamReader.BaseStream.Position, streamReader.BaseStream.Length);
        private void ReportProgress(long position, long length) => ReportProgress((int)((position * 100.0 / length)));
        private void ReportProgress(int newProgress)
        {
            // An event is raised only when the whole percentage changes, so many records in a row
            // share one event.
            if ((ProgressChanged == null) || (newProgress == _lastReportedProgress)) { return; }
            _lastReportedProgress = newProgress;
            ProgressChanged(this, new ProgressChangedEventArgs(newProgress, null));
        }
        #endregion

    }
}
