/*
 * Rebuilds a print file's item stream in one of two ways. GenerateShiftedLayers offsets every
 * layer's moves by vectors from CalculateVectors and returns the new file along with display
 * points. ComputeResult stacks repeated copies of the non-lead layers at rising Z heights. Both
 * start with ParseLayer, which splits the flat item list into start code, IndexMessage-led layers
 * and end code. Both finish by joining start code, rebuilt layers and end code into a new
 * PrintFile that keeps the source header. Progress reaches listeners registered through lock-free
 * add and remove methods, and GenerateShiftedLayers polls cancellation through
 * GetCancellationSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.Printing.Support;
using BinaryPacking;
using FootprintBounds;
using ItemEvents;
using Jobs.Cancellation;
using Layout;
using Messages.ByteInt;
using Messages.Filament;
using Messages.Index;
using Messaging.Optional;
using NullableMessages;
using Pipelines.Chains;
using Printing.Enums;
using Printing.Models;
using StringResources;
using Toolpath;
using UintMessages;
using Validation.Models;
using Melvidor.Configuration;
using Melvidor.Data;

namespace LayerSlicing
{
    public class LayerSlicer : LayoutCalculatorBase, IJobCancellation
    {
        /// <summary>
        /// Multicast delegate of progress listeners; it is swapped as a whole on each add or
        /// remove, never changed in place, so a reader always sees one consistent list.
        /// </summary>
        private Action<object, int> progressHandler;
        protected IItemEvents Listener;
        /// <summary>
        /// Passed to each PrintLayer.GenerateMoves call; the main constructor overwrites the .5
        /// default with its delta argument.
        /// </summary>
        private readonly float SimulatorDelta = .5f;

        /// <summary>
        /// Returns a fixed 5 whatever the slicer's state.
        /// </summary>
        public double Scale()
        {
            return 5d;
        }

        public override void AddProgressListener(Action<object, int> listener)
        {
            // Retries until no other thread has swapped the handler between the read and the
            // exchange; a plain += on the field could lose a concurrent registration.
            Action<object, int> current, updated;
            do
            {
                current = progressHandler;
                updated = (Action<object, int>)Delegate.Combine(current, listener);
            }
            while (Interlocked.CompareExchange(ref progressHandler, updated, current) != current);
        }

        public override void RemoveProgressListener(Action<object, int> listener)
        {
            // Same compare-and-swap loop as the add; removing a listener that was never added
            // leaves the handler as it was, and removing the last one sets it to null.
            Action<object, int> current, updated;
            do
            {
                current = progressHandler;
                updated = (Action<object, int>)Delegate.Remove(current, listener);
            }
            while (Interlocked.CompareExchange(ref progressHandler, updated, current) != current);
        }

        /// <summary>
        /// Sets only Printer, Project and Grid; Listener stays null, so the OnItemAdded and
        /// OnItemRemoved hooks are skipped, and SimulatorDelta keeps .5.
        /// </summary>
        [Obsolete("Debug constructor. Only for tests and MultiAutoSlicing.", false)]
        public LayerSlicer(PrinterBase printer, PrintFile printFile, BoundingBox boundingBox)
        {
            Printer = printer;
            Project = printFile;
            Grid = boundingBox;
        }

        protected LayerSlicer() { }

        public LayerSlicer(PrintFile printFile, float percentToSimulate, bool isPreSimulation, bool isSummary = false, float delta = .5f)
        {
            // A pre-simulation builds the printer from the clinical factory, otherwise from the
            // standard one; both pick the model from the file header's hardware version.
            Printer = (PrinterBase)(isPreSimulation
                ? new ClinicalPrinterFactories.PrinterFactory().CreateFromHardwareVersion(printFile.Header.GetHardwareVersion())
                : new PrinterFactories.PrinterFactory().CreateFromHardwareVersion(printFile.Header.GetHardwareVersion()));
            Project = printFile;
            // The bounds cover percentToSimulate of the file, and Listener is created from the
            // printer built just above, so Printer must be assigned first.
            Grid = printFile.GetBounds(percentToSimulate, isSummary, true, false);
            Listener = SupportFactory.CreateSupportSettings(Printer);
            SimulatorDelta = delta;
        }

        public virtual object GenerateShiftedLayers(double height, int percent, out Point3[] points, bool firstLayerSim, bool estimation)
        {
            // Refuses Wi-Fi printers whose file software version is at or above the version held
            // in string resource 35364; both are converted to integers before comparing.
            if (Printer.SupportsWifi() && PrintSettings.SofwareVersionStringToInt(Project.Header.SoftwareVersion) >= PrintSettings.SofwareVersionStringToInt(StringTable.GetMessage(35364)))
                throw new NotSupportedException();

            // Progress runs 0, then 3 after parsing, then climbs to below 93 across the layer
            // loop, then rises by 6, and -1 is reported only once the result is ready.
            int reportedPercent = 0;
            ReportProgress(this, reportedPercent);
            List<PrintLayer> layers = ParseLayer(Project, out var startCode, out var endCode);
            List<Point3> vectors = CalculateVectors(height, percent, out _);
            reportedPercent += 3;
            ReportProgress(this, reportedPercent);
            int? extruderSelected = null, filamentDiameter = null, filamentFeed = null, filamentLoad = null;

            // Without first-layer simulation the first layer is only offset by the first vector
            // and the loop starts at layer 1; layer 1's retraction block moves into the first
            // layer, so at least two layers are needed here.
            if (!firstLayerSim)
            {
                var firstLayer = layers.First();
                firstLayer.Items = firstLayer.OffsetItems(vectors.First(), ref extruderSelected, ref filamentDiameter, ref filamentFeed, ref filamentLoad);
                firstLayer.Items.AddRange(layers[1].TakeRetractionBlock());
            }

            // Each layer removes the next layer's retraction block and hands it to the current
            // layer's GenerateMoves; the last layer gets an empty list. The extruder and filament
            // values are passed by ref so their state carries from one layer to the next.
            for (var i = !firstLayerSim ? 1 : 0; i < layers.Count; i++)
            {
                var nextLayerFCodes = new List<IBinaryPacked>();
                if (i < layers.Count - 1)
                    nextLayerFCodes = layers[i + 1].TakeRetractionBlock();

                layers[i].GenerateMoves(Printer, vectors, nextLayerFCodes, ref extruderSelected, ref filamentDiameter, ref filamentFeed, ref filamentLoad, SimulatorDelta);

                // Maps the loop onto 3..93: with 10 layers, i = 5 gives (0.5 * 90) + 3 = 48. Only
                // increases are reported.
                var currentPercent = (int)((i / (double)layers.Count) * 90) + 3;
                if (currentPercent > reportedPercent)
                {
                    reportedPercent = currentPercent;
                    ReportProgress(this, reportedPercent);
                }

                // Checked after every layer; on cancel the source Project and an empty point array
                // are returned instead of a partial file.
                var cancellationTokenSource = GetCancellationSource();
                if (cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested)
                {
                    points = [];
                    return Project;
                }
            }
            var resultParsers = new List<IBinaryPacked>();
            resultParsers.AddRange(startCode);
            resultParsers.AddRange(layers.SelectMany(x => x.BuildItemList()).ToList());
            resultParsers.AddRange(endCode);
            // The new file copies only the header; its items come entirely from the rebuilt list.
            var resultPrintFile = new PrintFile(null) { Header = Project.Header };
            resultPrintFile.SetLayers(resultParsers);
            reportedPercent += 6;
            ReportProgress(this, reportedPercent);

            // Listener sees the finished file before export preparation, pairing with the
            // OnItemRemoved call made while parsing.
            Listener?.OnItemAdded(resultPrintFile);
            resultPrintFile.PrepareForExport();
            var cancellationTokenSource1 = GetCancellationSource();
            if (cancellationTokenSource1 != null && cancellationTokenSource1.IsCancellationRequested)
            {
                points = [];
                return Project;
            }
            ReportProgress(this, -1);
            // Each vector becomes a point by negating X and Y and dividing them by the printer
            // kind's Left and Top; Z is always 0.
            points = vectors.Select(p => new Point3(-p.X / Printer.PrinterKind().Left, -p.Y / Printer.PrinterKind().Top, 0)).ToArray();
            return resultPrintFile;
        }

        /// <summary>
        /// heigths needs at least one entry and the non-lead layers at least two, since heigths[0]
        /// and layers[Count - 2] are read.
        /// </summary>
        public override object ComputeResult(List<int> heigths)
        {
            List<PrintLayer> allLayers = ParseLayer(Project, out var startCode, out var endCode);
            List<PrintLayer> layers = SplitLeadLayers(allLayers, out var leadLayers);
            // Each Z is the lowest non-null ThirdValue among a layer's NullableMessages; a layer
            // with none yields int.MaxValue, the seed of the fold.
            int? firstLayerZ = layers.First().Items.OfType<NullableMessage>().Where(x => x.ThirdValue != null).Aggregate((int?)int.MaxValue, (current, x) => current > x.ThirdValue ? x.ThirdValue : current);
            int? lastLayerZ = layers.Last().Items.OfType<NullableMessage>().Where(x => x.ThirdValue != null).Aggregate((int?)int.MaxValue, (current, x) => current > x.ThirdValue ? x.ThirdValue : current);
            int? previousLayerZ = layers[layers.Count - 2].Items.OfType<NullableMessage>().Where(x => x.ThirdValue != null).Aggregate((int?)int.MaxValue, (current, x) => current > x.ThirdValue ? x.ThirdValue : current);
            // One repetition rises by delta + prePrintDelta: with first 200, previous 900 and last
            // 1000 that is 800 + 100 = 900, so copy i sits 900 * i higher.
            var delta = lastLayerZ - firstLayerZ;
            var prePrintDelta = lastLayerZ - previousLayerZ;

            var layersCopy = new List<PrintLayer>(layers);
            // Entry 0 of heigths belongs to the original layers; each further entry appends one
            // full copy of all non-lead layers after what layersCopy already holds.
            for (var i = 1; i < heigths.Count; i++)
            {
                var count = layersCopy.Count;
                var heightDelta = 0;
                foreach (var layer in layers)
                {
                    var copy = PrintLayer.CreateEmptyCopy(layer);
                    // Indexes continue from the current total: with 50 original layers the first
                    // batch uses 50..99 and the second 100..149.
                    copy.Head.SetIndex(count + heightDelta);
                    copy.Items = [];
                    // Only the first layer of each batch starts with the height marker for
                    // heigths[i], followed by an empty UintMessage.
                    if (heightDelta == 0)
                    {
                        copy.Items.Add(new ByteIntMessage(0, heigths[i]));
                        copy.Items.Add(new UintMessage());
                    }

                    foreach (var code in layer.Items)
                    {
                        var point = code as NullableMessage;
                        var move = code as OptionalFieldsMessage;

                        var layerHeight = (delta + prePrintDelta) * i;
                        if (point != null)
                        {
                            // The byte round trip yields a separate message, so raising its Z
                            // leaves the original layer's item unchanged; a null ThirdValue stays
                            // null.
                            var bytes = point.ToBytes(true);
                            var b = new NullableMessage();
                            b.FromBytes(bytes);
                            var c = b;
                            c.ThirdValue += layerHeight;
                            copy.Items.Add(c);
                        }
                        else if (move != null && move.Tertiary != null)
                        {
                            // Only moves that carry a Z are copied and raised; every other item,
                            // including a move without Tertiary, is added as the same object to
                            // every batch.
                            var bytes = move.ToBytes(true);
                            var b = new OptionalFieldsMessage();
                            b.FromBytes(bytes);
                            var c = b;
                            c.Tertiary += layerHeight;
                            copy.Items.Add(c);
                        }
                        else
                        {
                            copy.Items.Add(code);
                        }
                    }
                    layersCopy.Add(copy);
                    heightDelta++;
                }

                // Only the batch's last layer gets a StartZ: the Z of its first NullableMessage
                // or, if that is missing or null, the Z of its first Jump move.
                var lastLayer = layersCopy.Last();
                lastLayer.StartZ =
                    ((NullableMessage)lastLayer.Items.FirstOrDefault(y => y is NullableMessage))?.ThirdValue ??
                    ((OptionalFieldsMessage)lastLayer.Items.FirstOrDefault(y => y is OptionalFieldsMessage m && m.GetMessageType() == ContourType.Jump))?.Tertiary;
            }
            // Inserted after the loop, because the original first layer is also the source of each
            // batch's first copy; inserting earlier would copy the heigths[0] marker into every
            // batch.
            layersCopy.First().Items.InsertRange(0, [new ByteIntMessage(0, heigths[0]), new UintMessage()]);

            // Lead layers sit between the start code and the stacked layers, unchanged and not
            // repeated.
            var layersList = new List<IBinaryPacked>();
            layersList.AddRange(startCode);
            layersList.AddRange(leadLayers.SelectMany(x => x.BuildItemList()).ToList());
            layersList.AddRange(layersCopy.SelectMany(x => x.BuildItemList()).ToList());
            layersList.AddRange(endCode);
            var printFile = new PrintFile(null) { Header = Project.Header };
            printFile.SetLayers(layersList);
            return printFile;
        }

        /// <summary>
        /// Lead layers are those with a negative index; each group keeps the input order.
        /// </summary>
        private List<PrintLayer> SplitLeadLayers(IEnumerable<PrintLayer> layers, out List<PrintLayer> leadLayers)
        {
            // The lookup is indexed by key, so groups[true] holds the lead layers and
            // groups[false] the rest. A key with no layers yields an empty sequence.
            var groups = layers.ToLookup(x => x.Head.GetIndex() < 0);
            leadLayers = groups[true].ToList();
            return groups[false].ToList();
        }

        private List<PrintLayer> ParseLayer(PrintFile printFile, out List<IBinaryPacked> startCode, out List<IBinaryPacked> endCode)
        {
            Listener?.OnItemRemoved(printFile);
            var layers = new List<PrintLayer>();
            startCode = new List<IBinaryPacked>();
            var startCodeEnd = 0;
            // Start code is every item before the first IndexMessage, minus filament usage
            // records; if there is no IndexMessage at all, every item lands here, layers stays
            // empty and layers.Last() below throws.
            for (var i = 0; i < printFile.GetLayers().Count; i++)
            {
                var item = printFile.GetLayers()[i];
                if (item is IndexMessage)
                {
                    startCodeEnd = i;
                    break;
                }
                if (item is not FilamentUsageMessage)
                    startCode.Add(item);
            }

            for (var i = startCodeEnd; i < printFile.GetLayers().Count; i++)
            {
                var layerParser = printFile.GetLayers()[i];
                // A layer is an IndexMessage plus the items up to the next one, with filament
                // usage records dropped; setting i to j - 1 lets the outer i++ land on that next
                // IndexMessage. The last layer runs to the end of the file.
                if (typeof(IndexMessage) == layerParser.GetType())
                {
                    var layerCodes = new List<IBinaryPacked>();
                    for (var j = i + 1; j < printFile.GetLayers().Count; j++)
                    {
                        var nextLayerParser = printFile.GetLayers()[j];
                        if (nextLayerParser is IndexMessage)
                        {
                            i = j - 1;
                            break;
                        }
                        if (nextLayerParser is not FilamentUsageMessage)
                            layerCodes.Add(nextLayerParser);
                    }
                    layers.Add(new PrintLayer(layerParser as IndexMessage, layerCodes, null, null, null, null, null));
                }
            }

            endCode = new List<IBinaryPacked>();
            // End code has no marker of its own; it is cut from the tail of the last layer,
            // starting at a ByteIntMessage.
            var previousLayer = layers.Last();

            // The scan runs backward and stops at index 1. Each ByteIntMessage found moves it and
            // every item after it into endCode. Later hits are inserted before earlier ones, so
            // with several ByteIntMessages endCode keeps the original item order.
            for (var j = previousLayer.Items.Count - 1; j > 0; j--)
            {
                if (previousLayer.Items[j] is ByteIntMessage)
                {
                    endCode.InsertRange(0, previousLayer.Items.Skip(j));
                    previousLayer.Items.RemoveRange(j, previousLayer.Items.Count - j);
                }
            }
            return layers;
        }

        protected void ReportProgress(object sender, int percent)
        {
            // The null-conditional reads the field once, so a listener removed on another thread
            // between the check and the call cannot cause a null invocation.
            progressHandler?.Invoke(sender, percent);
        }
    }
}
