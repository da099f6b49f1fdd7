/*
 * Lays out a rectangular set of print files on one build plate and merges them into a single print
 * file. The constructor sizes one grid cell to the widest and deepest plate. GenerateZCode checks
 * that enough cells fit and gets each plate's placement shift from ArrangePlates, then slices
 * every plate in parallel. Without interruption, layers from all plates are bucketed by height
 * into PlateLayer objects, which act as the device-control callbacks for per-layer extruder,
 * support and fan planning. With interruption, each plate's layers are emitted one plate after
 * another. Start commands from CollectCommands are put in front of the result.
 */
using Clipping;
using PolygonSets;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Printing.Support;
using App.Slicing.Session;
using BinaryPacking;
using Devices.Controls;
using WasteTowerSelection;
using Geometry.Bounds;
using Geometry.Clipping;
using Geometry.Polygons;
using Messages.Index;
using Pipelines.Chains;
using PrinterControl;
using Printing.Retraction;
using SettingGeneration;
using FdmDuplication;
using Validation.Models;
using ViewportSettings;
using WasteTowerPlanning;
using Melvidor.Data;

namespace PlateArrangement
{
    public class MultiPlateSlicer : LayerGenerator
    {
        /// <summary>
        /// Plates in rows (first index) and columns (second index). The code reads the column count
        /// from plates[0], so every row is expected to be as long as the first and there must be at
        /// least one row.
        /// </summary>
        private readonly PrintFile[][] plates;
        /// <summary>
        /// Chooses between height-merged layer generation (false) and printing each plate's layers
        /// in sequence (true). It also decides the second flag passed to GetBounds and SplitLayers.
        /// </summary>
        private readonly bool needInterruption;
        /// <summary>
        /// Starts empty and is filled by GenerateZCode from the combined first-layer areas.
        /// CreateRaftLayer hands it out.
        /// </summary>
        private readonly PolygonSet raftArea;

        public MultiPlateSlicer(PrintFile[][] plates, float? height, ISlicingSession session, bool needInterruption)
        {
            this.raftArea = new PolygonSet(0);
            this.plates = plates;
            this.needInterruption = needInterruption;
            Project = session.ZCode;
            printerContext = session;
            Printer = session.Printer;
            Grid = new BoundingBox(new Point3(0, 0, 0), new Point3(0, 0, 0));
            Listener = SupportFactory.CreateSupportSettings(printerContext.Printer);
            // Grid becomes one cell big enough for any plate. Width and depth are updated
            // independently, so the X span may come from one file and the Y span from another.
            // Null entries are skipped.
            foreach (PrintFile[] t in plates)
                foreach (PrintFile z in t)
                {
                    if (z != null)
                    {
                        var x = z.GetBounds(height, !needInterruption, true, false);
                        if (x.Size.X > Grid.Size.X)
                            Grid = new BoundingBox(new Point3(x.Min.X, Grid.Min.Y, 0), new Point3(x.Max.X, Grid.Max.Y, 0));
                        if (x.Size.Y > Grid.Size.Y)
                            Grid = new BoundingBox(new Point3(Grid.Min.X, x.Min.Y, 0), new Point3(Grid.Max.X, x.Max.Y, 0));
                    }
                }

        }


        /// <summary>
        /// A row of n cells with gap o needs n*(w+o)-o, so n fits when n &lt;= (A+o)/(w+o). For
        /// example, a 200 x 200 area, offset 10 and a 40 x 30 cell give 210/50 = 4 columns and
        /// 210/40 = 5 rows, which is room for 20 plates.
        /// </summary>
        public bool CanFitPlates(double offsetHalf)
        {
            var widthCenterModel = Printer.GetAreaSize(printerContext.Settings.PrintingProfile).X + offsetHalf;
            var depthCenterModel = Printer.GetAreaSize(printerContext.Settings.PrintingProfile).Y + offsetHalf;
            int xSpaces = (int)(widthCenterModel / (Grid.Size.X + offsetHalf));
            int amountRowModel = (int)(depthCenterModel / (Grid.Size.Y + offsetHalf));

            return plates.Length * plates[0].Length <= amountRowModel * xSpaces;
        }

        public override object GenerateShiftedLayers(double b, int c, out Point3[] d, bool e, bool f)
        {
            throw new NotSupportedException();
        }

        protected override PolygonSet CreateRaftLayer()
        {
            return raftArea;
        }

        /// <summary>
        /// Throws InvalidOperationException when the plates cannot fit, and also when interruption
        /// is requested on a dual profile. Reports progress from 0 upward, checks cancellation
        /// between stages, and returns the finished print file after PrepareZCode.
        /// </summary>
        public PrintFile GenerateZCode(double offsetHalf)
        {
            if (!CanFitPlates(offsetHalf))
                throw new InvalidOperationException();

            int progress = 0;
            ReportProgress(this, progress);

            List<Point3> vectors;
            // AsOrdered keeps each plate's index aligned with vectors[i], the shift ArrangePlates
            // computed for that same plate. The result holds one layer list per plate, in
            // row-major order.
            var actionsPerLayer = ArrangePlates(offsetHalf, out vectors)
                .AsParallel()
                .AsOrdered()
                .Select((plate, i) => SplitLayers(plate, out _, out _, !needInterruption, vectors[i], false))
                .ToArray();

            if (needInterruption && printerContext.Settings.PrintingProfile.IsDual)
                throw new InvalidOperationException("Not supported!");

            var supportActions = new List<IBinaryPacked>();
            // This is set on the shared session configuration, so it stays set after this call
            // returns.
            printerContext.Configuration.SingleWasteTowerForCombiningZCodes = true;
            IViewportSettings coolingProfile = PrinterProfileFactory.CreateCoolingProfile(null, null, printerContext);

            if (!needInterruption)
            {
                var areas = actionsPerLayer.AsParallel().AsOrdered().Select(layers => CreateFirstLayerArea(layers));
                var clipper = new PathBuilder();
                areas.ToList().ForEach(area => clipper.AddPath(area));
                // The first-layer areas of all plates are added to one builder, and the result is
                // written into raftArea for CreateRaftLayer.
                clipper.Execute(Clipper2Lib.ClipType.Difference, raftArea, Clipper2Lib.FillRule.EvenOdd);

                // Height step in the printer's integer Z units. For example, a slice thickness of
                // 0.2 with fZ 1000 gives 200.
                int initialZValue = (int)(printerContext.Configuration.SliceThickness * Printer.GetPrinterParam().fZ);

                List<KeyValuePair<int, List<RetractionPlanner>>> heightActions = new List<KeyValuePair<int, List<RetractionPlanner>>>()
                {
                    new KeyValuePair<int, List<RetractionPlanner>>(initialZValue, new List<RetractionPlanner>())
                };

                int amountFinished = 0;
                // I[i] is the index of the next unconsumed layer of plate i. amountLayers counts
                // the plates that have at least one layer, not the layers themselves.
                int[] I = new int[actionsPerLayer.Length];
                int amountLayers = actionsPerLayer.Where(z => z.Count > 0).ToArray().Length;
                // Each pass moves at most one layer per plate into the newest bucket, and only if
                // that layer's MinZ lies below the bucket's key. A new bucket one step higher is
                // then opened. With a step of 200, a layer at MinZ 150 lands in bucket 200 and one
                // at 350 in bucket 400. A second plate layer that is also below 200 waits for the
                // next bucket. A plate counts as finished exactly once, when its index reaches its
                // count.
                while (amountFinished < amountLayers)
                {
                    for (int i = 0; i < actionsPerLayer.Length; i++)
                    {
                        if (actionsPerLayer[i] == null)
                            continue;
                        if (I[i] < actionsPerLayer[i].Count)
                        {
                            if (actionsPerLayer[i][I[i]].MinZ < heightActions.Last().Key)
                            {
                                heightActions.Last().Value.Add(actionsPerLayer[i][I[i]]);
                                I[i]++;
                            }
                            if (I[i] == actionsPerLayer[i].Count)
                                amountFinished++;
                        }
                    }
                    heightActions.Add(new KeyValuePair<int, List<RetractionPlanner>>(heightActions.Last().Key + initialZValue, new List<RetractionPlanner>()));
                }

                IEnumerable<SettingsGenerator.SettingStep> extrudersAtRow = new List<SettingsGenerator.SettingStep>() { SettingsGenerator.SettingStep.Model };
                int ES_ExtruderNrSupport_i = printerContext.Configuration.ES_ExtruderNrSupport;
                List<PlateLayer> plateLayers = new List<PlateLayer>();
                int amountOfPlateLayers = 0;
                // Passes that moved nothing leave empty buckets. These are skipped, so PlateLayer
                // indices stay consecutive.
                foreach (var object4Generation in heightActions)
                {
                    if (object4Generation.Value.Count == 0)
                        continue;
                    var creator = new PlateLayer(object4Generation.Value, printerContext, amountOfPlateLayers, coolingProfile);
                    plateLayers.Add(creator);
                    amountOfPlateLayers++;
                }
                bool changeExtruder = false;
                // Walking downward, each layer is flagged when any higher layer contains non-model
                // extruder blocks. The layer exposes that flag through IsPaused.
                for (int i = plateLayers.Count - 1; i >= 0; i--)
                {
                    plateLayers[i].SetFinished(changeExtruder);
                    changeExtruder = changeExtruder || plateLayers[i].IsHomed();
                }
                // This must run bottom to top. Each layer's extruder configuration starts from the
                // support extruder number and step list produced by the layer below.
                foreach (var creator in plateLayers)
                {
                    creator.SetSupportState(printerContext.Printer.GetExtruders(creator, printerContext.Configuration));
                    ES_ExtruderNrSupport_i = creator.GetSupportState().ConfigureExtruder(extrudersAtRow, ES_ExtruderNrSupport_i, printerContext.Settings.HybridSupport, printerContext.Settings.CoolingTower);
                    extrudersAtRow = creator.GetSupportState().GetSteps();
                }
                progress += 3;
                ReportProgress(this, progress);
                // Each layer is preceded by an IndexMessage. It starts from the print state the
                // previous layer finished with, and the first layer starts on the raft-surface
                // extruder. Only the last layer gets the closing lift.
                for (int i = 0; i < plateLayers.Count; i++)
                {
                    PlateLayer plateLayer = plateLayers[i];
                    supportActions.Add(new IndexMessage(i));
                    RetractionPlanner.PrintState state;
                    if (i <= 0)
                    {
                        state = new RetractionPlanner.PrintState();
                        state.ExtruderIndex = printerContext.Configuration.ES_ExtruderNrRaftSurface;
                    }
                    else
                        state = plateLayers[i - 1].state2;
                    plateLayer.state2 = state;
                    plateLayer.GetSupportState().Generate();
                    if (i == plateLayers.Count - 1)
                        plateLayer.GenerateLastLayer();
                    supportActions.AddRange(plateLayer.GetOutput());
                    // Maps layer generation onto the 3 to 93 percent range. For example, i = 5 of
                    // 10 gives 48. Progress is reported only when the value rises.
                    int progressTemp = (int)((double)i / plateLayers.Count * 90) + 3;
                    if (progressTemp > progress)
                    {
                        progress = progressTemp;
                        ReportProgress(this, progress);
                    }
                    if (GetCancellationSource() != null && GetCancellationSource().IsCancellationRequested)
                        throw new OperationCanceledException();
                }
            }
            else
            {
                var state = new RetractionPlanner.PrintState();
                int layerNumber = 0;
                // Plates are emitted whole, one after another, in row-major order. layerNumber
                // numbers every layer across all plates, wipe and waste-tower blocks are left out,
                // and state is threaded by ref through every block.
                supportActions.AddRange(actionsPerLayer.SelectMany(L => L).SelectMany(X =>
                {
                    var u = new List<GCodeCommands.GCodeCommand>();
                    u.Add(new IndexMessage(layerNumber));
                    layerNumber++;
                    return u.Concat<IBinaryPacked>(X.Blocks.Where(z => !z.IsWipeBlock && !z.IsWasteTower).SelectMany(z => z.GetCommands(printerContext, ref state, null, X.Position)));
                }));
                // The final state holds integer device units. Dividing by fX, fY and fZ converts
                // the cursor back to coordinates for the closing lift.
                PrinterController supportBlock = new PrinterController(printerContext, (float)state.PositionZ / (float)printerContext.Printer.GetPrinterParam().fZ, state.ExtruderIndex)
                {
                    Cursor = new Point3(
                        (float)state.PositionX / (float)printerContext.Printer.GetPrinterParam().fX,
                        (float)state.PositionY / (float)printerContext.Printer.GetPrinterParam().fY,
                        (float)state.PositionZ / (float)printerContext.Printer.GetPrinterParam().fZ)
                };
                supportBlock.LiftAfterPrint();
                supportActions.AddRange(supportBlock.ZCode.SelectMany(z => GCodeCommands.GCodeCommand.CreateCommands(z, printerContext.Printer.GetPrinterParam()).Select<GCodeCommands.GCodeCommand, IBinaryPacked>(l => l)));
            }

            var action = new PrintFile((IChain)null) { Header = Project.Header };
            action.SetLayers(supportActions);
            progress += 6;
            ReportProgress(this, progress);
            if (GetCancellationSource() != null && GetCancellationSource().IsCancellationRequested)
                throw new OperationCanceledException();

            // The commands from CollectCommands come first and the generated body follows. The
            // combined list then replaces the layers set just above.
            var supportActions2 = CollectCommands(coolingProfile, needInterruption);
            supportActions2.AddRange(supportActions);

            action.SetLayers(supportActions2);

            PrepareZCode(action);

            return action;

        }

        /// <summary>
        /// Only the layer whose job index is 0 counts. A plate without one contributes an empty
        /// set. Support areas are built from that layer's model blocks, with wipe and waste-tower
        /// blocks excluded.
        /// </summary>
        private PolygonSet CreateFirstLayerArea(List<RetractionPlanner> layers)
        {
            RetractionPlanner first = layers.FirstOrDefault(z => z.Job.GetIndex() == 0);
            if (first == null)
                return new PolygonSet(0);

            var areas = first.Blocks
                .Where(z => !z.IsWipeBlock && !z.IsWasteTower)
                .Select(z => CreateSupportArea(z.Commands, z.Offset, z.State));
            var builder = new PathBuilder();
            foreach (PolygonSet area in areas)
                builder.AddPath(area);
            var result = new PolygonSet(0);
            builder.Execute(Clipper2Lib.ClipType.Difference, result, Clipper2Lib.FillRule.EvenOdd);
            return result;
        }

        /// <summary>
        /// Returns the plates in row-major order, with a matching list of shifts. Each shift is the
        /// cell's minimum corner minus its target position, scaled to device units by fX and fY.
        /// </summary>
        private IEnumerable<PrintFile> ArrangePlates(double offset, out List<Point3> vectors)
        {
            var arranged = new List<PrintFile>();

            Point3 areaSize = new Point3(Printer.GetAreaSize(printerContext.Settings.PrintingProfile).X + offset, Printer.GetAreaSize(printerContext.Settings.PrintingProfile).Y + offset, 0);
            int columnsInRow = (int)(areaSize.X / (Grid.Size.X + offset));
            int rowsInArea = (int)(areaSize.Y / (Grid.Size.Y + offset));
            int columns = plates[0].Length;
            int rows = plates.Length;
            vectors = new List<Point3>();
            // The plate grid fits as given, so its layout is kept and the whole block is centered.
            // For example, with area 200, cell width 40, offset 10 and 3 columns, the block is
            // 3*50-10 = 140 wide. The translation is (200-140)/2 = 30, and column 1 starts at
            // 50+30 = 80.
            if (rows <= rowsInArea && columns <= columnsInRow)
            {
                Point3 supportSize = new Point3(columns * (Grid.Size.X + offset) - offset, rows * (Grid.Size.Y + offset) - offset, 0);
                Point3 translation = new Point3((Printer.GetAreaSize(printerContext.Settings.PrintingProfile).X - supportSize.X) / 2, (Printer.GetAreaSize(printerContext.Settings.PrintingProfile).Y - supportSize.Y) / 2, 0);
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        double offsetX = j * (Grid.Size.X + offset);
                        double offsetY = i * (Grid.Size.Y + offset);

                        offsetX += translation.X;
                        offsetY += translation.Y;

                        vectors.Add(new Point3((Grid.Min.X - offsetX) * Printer.GetPrinterParam().fX, (Grid.Min.Y - offsetY) * Printer.GetPrinterParam().fY, 0));
                        arranged.Add(plates[i][j]);
                    }
                }
            }
            else
            {
                // Otherwise the plates are reflowed row-major into columnsInRow columns. For
                // example, 2 x 5 plates with 4 columns per row need ceil(10/4) = 3 rows, and the
                // block is centered on that size.
                double rowNumbersTotal = Math.Ceiling(1.0 * columns * rows / columnsInRow);
                Point3 supportSize = new Point3(columnsInRow * (Grid.Size.X + offset) - offset, rowNumbersTotal * (Grid.Size.Y + offset) - offset, 0);
                int columnNumber = 0;
                int rowNumbers = 0;
                Point3 translation = new Point3((Printer.GetAreaSize(printerContext.Settings.PrintingProfile).X - supportSize.X) / 2, (Printer.GetAreaSize(printerContext.Settings.PrintingProfile).Y - supportSize.Y) / 2, 0);
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        double offsetX = columnNumber * (Grid.Size.X + offset);
                        double offsetY = rowNumbers * (Grid.Size.Y + offset);

                        offsetX += translation.X;
                        offsetY += translation.Y;

                        vectors.Add(new Point3((Grid.Min.X - offsetX) * Printer.GetPrinterParam().fX, (Grid.Min.Y - offsetY) * Printer.GetPrinterParam().fY, 0));
                        arranged.Add(plates[i][j]);

                        columnNumber++;
                        // Wraps to a new row when one more cell would pass the area width. For
                        // example, with area 200 and a cell plus offset of 50, columns 0 to 3 are
                        // used, and after the fourth cell 5*50 = 250 > 200 triggers the wrap.
                        if ((columnNumber + 1) * (Grid.Size.X + offset) > Printer.GetAreaSize(printerContext.Settings.PrintingProfile).X)
                        {
                            columnNumber = 0;
                            rowNumbers++;
                        }
                    }
                }
            }
            return arranged;
        }

        /// <summary>
        /// Holds the blocks of one merged height bucket and answers the device-control queries used
        /// during extruder planning. It emits its commands into output, and state2 tracks the print
        /// head as it goes.
        /// </summary>
        private class PlateLayer : IDeviceControls
        {
            private readonly ISlicingSession session;
            private readonly int layerIndex;
            private readonly IViewportSettings coolingProfile;
            private readonly float height;
            private readonly List<IGrouping<int, RetractionPlanner.PlanBlock>> blocksByExtruder;
            /// <summary>
            /// Print state carried from layer to layer. GenerateZCode seeds it from the previous
            /// layer, and emitting commands advances it.
            /// </summary>
            public RetractionPlanner.PrintState state2;
            private readonly bool hasSupport;
            private readonly bool hasModel;
            private bool finished;
            private SettingsGenerator supportState;
            private readonly List<IBinaryPacked> output;

            public PlateLayer(List<RetractionPlanner> layers, ISlicingSession session, int layerIndex, IViewportSettings coolingProfile)
            {
                this.session = session;
                this.layerIndex = layerIndex;
                this.coolingProfile = coolingProfile;
                output = new List<IBinaryPacked>();
                // Layer height in printer coordinates, taken from the highest MinZ among the
                // merged plate layers.
                height = (float)layers.Max(z => z.MinZ) / (float)this.session.Printer.GetPrinterParam().fZ;
                // Wipe blocks are dropped, but waste-tower blocks stay in these groups. hasModel
                // and hasSupport tell whether any group uses the model extruder or any other
                // extruder.
                blocksByExtruder = layers
                    .SelectMany(z => z.Blocks.Where(l => !l.IsWipeBlock))
                    .GroupBy(z => z.Extruder)
                    .ToList();
                hasModel = blocksByExtruder.Any(z => z.Key == this.session.Configuration.ES_ExtruderNrModel);
                hasSupport = blocksByExtruder.Any(z => !(z.Key == this.session.Configuration.ES_ExtruderNrModel));
            }

            /// <summary>
            /// Reports whether the layer has non-model extruder blocks, which is the value the
            /// reverse pass in GenerateZCode propagates downward.
            /// </summary>
            public bool IsHomed()
            {
                return hasSupport;
            }

            public bool HasBottomSupport()
            {
                return false;
            }

            public bool IsConnected()
            {
                return false;
            }

            public bool IsPrinting()
            {
                return hasModel;
            }

            /// <summary>
            /// Returns the flag set by SetFinished: true when a higher layer still has non-model
            /// extruder blocks.
            /// </summary>
            public bool IsPaused()
            {
                return finished;
            }

            public void SetFinished(bool value)
            {
                finished = value;
            }

            public SettingsGenerator GetSupportState()
            {
                return supportState;
            }

            public void SetSupportState(SettingsGenerator value)
            {
                supportState = value;
            }

            public List<IBinaryPacked> GetOutput()
            {
                return output;
            }

            /// <summary>
            /// Does nothing without a cooling profile. Otherwise the profile writes commands into a
            /// controller placed at the current head position, optionally after selecting the given
            /// extruder. Every produced command is applied to state2 before it is appended, so
            /// later moves start from the right position.
            /// </summary>
            public void SetFanSpeed(int? extruder)
            {
                if (coolingProfile == null)
                    return;

                PrinterController controller = new PrinterController(session, height, state2.ExtruderIndex)
                {
                    Cursor = new Point3(
                        (float)state2.PositionX / (float)session.Printer.GetPrinterParam().fX,
                        (float)state2.PositionY / (float)session.Printer.GetPrinterParam().fY,
                        (float)state2.PositionZ / (float)session.Printer.GetPrinterParam().fZ)
                };
                if (extruder.HasValue)
                    controller.CanSelectExtruder(extruder.Value);
                var planningState = new WasteTowerGenerator.PlanningState(controller);
                coolingProfile.ApplyZoom(height, layerIndex, extruder, planningState);
                List<IBinaryPacked> commands = controller.ZCode
                    .SelectMany(z => GCodeCommands.GCodeCommand.CreateCommands(z, session.Printer.GetPrinterParam()).Select<GCodeCommands.GCodeCommand, IBinaryPacked>(l => l))
                    .ToList();
                commands.ForEach(state2.ApplyCommand);
                GetOutput().AddRange(commands);
            }

            /// <summary>
            /// Emits the model-extruder blocks in greedy nearest-neighbour order. Each block's
            /// state is first shifted by its offset. The block closest in XY to the current head is
            /// taken next, and since state2 advances with every emitted block, the following choice
            /// is measured from where that block left the head.
            /// </summary>
            public void Home()
            {
                if (!IsPrinting())
                    return;

                List<RetractionPlanner.PlanBlock> blocks = blocksByExtruder.First(z => z.Key == session.Configuration.ES_ExtruderNrModel).ToList();
                blocks.ForEach(z => z.State = z.State.OffsetBy(z.Offset));
                while (blocks.Any())
                {
                    RetractionPlanner.PlanBlock block = blocks
                        .OrderBy(z => new Point3(z.State.PositionX, z.State.PositionY, 0).Distance2Squared(new Point3(state2.PositionX, state2.PositionY, 0)))
                        .First();
                    blocks.Remove(block);
                    GetOutput().AddRange(block.GetCommands(session, ref state2, block.Offset, null));
                }
            }

            /// <summary>
            /// Same nearest-neighbour emission as Home, applied to the first group whose extruder
            /// differs from the model extruder.
            /// </summary>
            public void Pause()
            {
                if (!IsHomed())
                    return;

                List<RetractionPlanner.PlanBlock> blocks = blocksByExtruder.First(z => !(z.Key == session.Configuration.ES_ExtruderNrModel)).ToList();
                blocks.ForEach(z => z.State = z.State.OffsetBy(z.Offset));
                while (blocks.Any())
                {
                    RetractionPlanner.PlanBlock block = blocks
                        .OrderBy(z => new Point3(z.State.PositionX, z.State.PositionY, 0).Distance2Squared(new Point3(state2.PositionX, state2.PositionY, 0)))
                        .First();
                    blocks.Remove(block);
                    GetOutput().AddRange(block.GetCommands(session, ref state2, block.Offset, null));
                }
            }

            public void Resume()
            {
                throw new NotSupportedException();
            }

            public void Stop()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Converts the head position from device units and appends the controller's
            /// lift-after-print commands to the output. GenerateZCode calls this only for the
            /// topmost layer.
            /// </summary>
            public void GenerateLastLayer()
            {
                PrinterController controller = new PrinterController(session, height, state2.ExtruderIndex)
                {
                    Cursor = new Point3(
                        (float)state2.PositionX / (float)session.Printer.GetPrinterParam().fX,
                        (float)state2.PositionY / (float)session.Printer.GetPrinterParam().fY,
                        (float)state2.PositionZ / (float)session.Printer.GetPrinterParam().fZ)
                };
                controller.LiftAfterPrint();
                GetOutput().AddRange(controller.ZCode.SelectMany(z => GCodeCommands.GCodeCommand.CreateCommands(z, session.Printer.GetPrinterParam()).Select<GCodeCommands.GCodeCommand, IBinaryPacked>(l => l)));
            }
        }
    }
}
