using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using App.FilamentProfiles;
using App.PrinterProfiles;
using BinaryPacking;
using FilamentUsage.Base;
using LayerGeometry;
using LayerToolpath;
using MeshColors;
using Messages.RelativeOn;
using Messages.Index;
using Messaging.Optional;
using MotionTiming;
using PathVisualization;
using PrintEvents;
using Printing.Enums;
using PrintJobs;
using ModelDisplay;
using Status.Checks;
using Validation.Models;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data;
using Melvidor.PrintFeatures;
using Melvidor.ZCode.Implementation.Calculators;

namespace ProgressTracking
{
	/// <summary>
	/// Turns a sliced print into the layer preview and the report of time and material: BuildLayerPlan
	/// walks the Z-code commands layer by layer (time from LayerTimeEstimator, material from the
	/// printer's filament calculator), EmitLayerCommands hands each layer's preview mesh to the page.
	/// ResinPrintPlanner overrides both for resin layers.
	/// </summary>
	public class ProgressTask
	{
		protected readonly CancellationTokenSource cancellationTokenSource;
		protected readonly bool absoluteExtrusion;
		protected readonly double simplifyDistance;
		protected readonly IReadOnlyList<ColoredMeshArea> meshAreas;
		protected readonly bool hybridSupport;
		protected PrintJob printJob;
		protected FilamentUsageCalculator printerProfile;
		protected ModelDisplayInfo displayInfo;
		protected int lastProgress;

		/// <summary>
		/// Handlers can only be added, never removed, and they run on the thread that raises them.
		/// </summary>
		private ProgressChangedEventHandler progressChanged;
		private EventHandler<SliceProgressEventArgs> printProcessCompleted;
		private EventHandler<SliceProgressEventArgs> previewDataReady;
		private EventHandler<SliceProgressEventArgs> generateReportCompleted;
		private EventHandler<SliceProgressEventArgs> layerReportReady;

		public ProgressTask(CancellationTokenSource cancellationTokenSource, bool absoluteExtrusion, double simplifyDistance, IReadOnlyList<ColoredMeshArea> meshAreas, bool hybridSupport)
		{
			this.cancellationTokenSource = cancellationTokenSource;
			this.absoluteExtrusion = absoluteExtrusion;
			this.simplifyDistance = simplifyDistance;
			this.meshAreas = meshAreas;
			this.hybridSupport = hybridSupport;
			// Starting at -1 makes sure the first computed percentage, 0, is always reported.
			this.lastProgress = -1;
		}

		public void AddProgressChanged(ProgressChangedEventHandler handler) => progressChanged += handler;

		public void AddPrintProcessCompleted(EventHandler<SliceProgressEventArgs> handler) => printProcessCompleted += handler;

		public void AddPreviewDataReady(EventHandler<SliceProgressEventArgs> handler) => previewDataReady += handler;

		public void AddGenerateReportCompleted(EventHandler<SliceProgressEventArgs> handler) => generateReportCompleted += handler;

		public void AddLayerReportReady(EventHandler<SliceProgressEventArgs> handler) => layerReportReady += handler;

		/// <summary>
		/// One LayerSlice per layer-start command (its index, negative for raft layers), holding the
		/// extruded paths by contour type, the running print time in FeedRate and the running
		/// material use; moves before the first layer start go to a slice of index -1.
		/// </summary>
		public virtual ModelDisplayInfo BuildLayerPlan(PrintJob job)
		{
			this.printJob = job;
			this.displayInfo = new ModelDisplayInfo();
			PrintFile file = job.GetPrinter();
			// A new usage calculator is made for every job, so figures never carry over from an
			// earlier BuildLayerPlan call.
			this.printerProfile = PrinterProfileFactory.CreateProfile(job.GetHardwareVersion());
			this.printerProfile.Initialize(file.Header);
			LayerTimeEstimator timeEstimator = new LayerTimeEstimator();
			timeEstimator.Reset();
			timeEstimator.Start(file.Header);
			// Move coordinates are divided by these bed sizes. A zero size gives infinite or NaN
			// positions.
			double stepsX = file.Header.GetBedWidth();
			double stepsY = file.Header.GetBedDepth();
			double stepsZ = file.Header.GetBedHeight();
			List<int> pauses = job.GetPauseLayers();
			List<IBinaryPacked> commands = file.GetLayers();
			LayerSlice slice = null;
			LinkedList<Point3> path = null;
			ContourType pathType = ContourType.Unknown;
			Point3 position = new Point3(0.0, 0.0, 0.0);
			int lastExtrusion = 0;
			for (int i = 0; i < commands.Count; i++)
			{
				IBinaryPacked command = commands[i];
				// Every command, layer starts included, is fed to both counters before its type is
				// checked. A layer-start command is therefore counted before the previous slice is
				// closed.
				timeEstimator.ProcessCodeBlock(command);
				this.printerProfile.Process(command, this.absoluteExtrusion);
				if (command is IndexMessage layerStart)
				{
					// Closes the previous slice with the running totals. On the first layer start
					// the slice is null and nothing happens.
					this.FinishLayer(slice, timeEstimator);
					slice = this.displayInfo.AddLayer();
					slice.SetLayerIndex(layerStart.GetIndex());
					// A null pause list means that no layer pauses.
					slice.Pause = pauses != null && pauses.Contains(layerStart.GetIndex());
					// Resetting the path keeps a path from ever crossing a layer boundary.
					path = null;
				}
				else if (command is OptionalFieldsMessage move && move.Version == LayerTimeEstimator.MoveBlockType)
				{
					// An axis missing from the move keeps the previous coordinate.
					Point3 target = new Point3(move.Primary.HasValue ? move.Primary.Value / stepsX : position.X,
						move.Secondary.HasValue ? move.Secondary.Value / stepsY : position.Y,
						move.Tertiary.HasValue ? move.Tertiary.Value / stepsZ : position.Z);
					ContourType type = move.GetMessageType();
					// With absolute extrusion, a move extrudes only if its value rises above the
					// last one. For example, 100 then 120 extrudes, while 100 then 100 or 90 does
					// not. With relative extrusion, any positive value extrudes.
					bool extrudes = move.Quaternary.HasValue && (this.absoluteExtrusion ? move.Quaternary.Value > lastExtrusion : move.Quaternary.Value > 0);
					// The baseline follows every value given, so after a retraction from 120 to
					// 90, the next rise is measured from 90.
					if (move.Quaternary.HasValue && this.absoluteExtrusion)
					{
						lastExtrusion = move.Quaternary.Value;
					}
					if (extrudes && PrintFeatureExtensions.IsStandard(type))
					{
						if (slice == null)
						{
							// Extruding moves before any layer start go into a slice of index -1.
							slice = this.displayInfo.AddLayer();
							slice.SetLayerIndex(-1);
						}
						if (path == null || pathType != type)
						{
							// A new path starts at the current position, so its first segment is
							// drawn from where the nozzle was.
							path = new LinkedList<Point3>();
							path.AddLast(position);
							pathType = type;
							slice.AddPath(type, path);
						}
						path.AddLast(target);
					}
					else
					{
						// Any travel or non-standard move breaks the path, so the next extruding
						// move starts a new one.
						path = null;
					}
					position = target;
				}
				// 100L keeps 100 * i from overflowing int on long command lists. For example, i =
				// 250 of 1000 gives 25. The value never reaches 100 inside the loop.
				int progress = (int)(100L * i / commands.Count);
				if (progress != this.lastProgress)
				{
					this.ReportProgress(progress);
					this.lastProgress = progress;
					// Cancellation is checked only when the percentage changes, so at most about
					// 100 times.
					if (this.cancellationTokenSource.IsCancellationRequested)
					{
						// A cancelled run returns without closing the current slice and without
						// raising the summary.
						return this.displayInfo;
					}
				}
			}
			this.FinishLayer(slice, timeEstimator);
			// With no layers, no summary event is raised.
			if (this.displayInfo.GetLayers().Count == 0)
			{
				return this.displayInfo;
			}
			// Time and material are running totals, so the last slice holds the figures for the
			// whole print.
			LayerSlice last = this.displayInfo.GetLayers().Last();
			// The first two arguments are the highest and the lowest layer index. The lowest is
			// negative when there are raft layers or a -1 slice.
			this.AddSummary(this.displayInfo.GetLayers().Max(l => l.GetLayerIndex()), this.displayInfo.GetLayers().Min(l => l.GetLayerIndex()), last.GetFeedRate(), last.GetFilamentSettings(), file.Header.SupportLite, file.Header.PrintingProfile, file.Header.Infill, file.Header.Quality, job.LayerThickness);
			return this.displayInfo;
		}

		private void FinishLayer(LayerSlice slice, LayerTimeEstimator timeEstimator)
		{
			if (slice == null)
			{
				return;
			}
			slice.SetFeedRate(timeEstimator.GetTotalTime());
			slice.SetFilamentSettings(this.printerProfile.GetResults());
			// Every slice gets the job's layer thickness, or 0 when none is set.
			slice.LayerThickness = this.printJob.LayerThickness?.ToFloat() ?? 0.0;
			slice.WriteLayer((float)slice.LayerThickness);
		}

		/// <summary>
		/// For each layer: its report, a pause marker when the layer pauses, then one mesh of flat
		/// strips along its paths, coloured by contour type. Stops quietly on cancellation.
		/// </summary>
		public virtual void EmitLayerCommands()
		{
			foreach (LayerSlice slice in this.displayInfo.GetLayers())
			{
				this.BeginSlice(slice);
				if (slice.Pause && slice.GetWriter() != null)
				{
					this.AddDisplayItem(App.Mesh.Coloring.ColoredMeshBuilder.BuildColoredMesh(slice));
				}
				PointLayer mesh = new PointLayer(slice.GetLayerIndex(), StringResources.StringTable.GetMessage(1120));
				// Strips have a width of at least 0.1. For example, thickness 0 gives a half width
				// of 0.05, and 0.2 gives 0.1.
				double halfWidth = Math.Max(slice.LayerThickness, 0.1) / 2.0;
				foreach (KeyValuePair<ContourType, LinkedList<LinkedList<Point3>>> paths in slice.GetLayers())
				{
					// A contour type with no outline colour is drawn in the primary colour.
					Color color = PathColorPalette.GetOutlineColor(paths.Key, this.hybridSupport) ?? PathColorPalette.PrimaryColor;
					foreach (LinkedList<Point3> path in paths.Value)
					{
						this.AddStrips(mesh, path, halfWidth, color);
					}
				}
				if (!mesh.IsComplete())
				{
					this.AddDisplayItem(mesh);
				}
				// Cancellation is checked after each layer. A cancelled run never raises
				// generateReportCompleted.
				if (this.cancellationTokenSource.IsCancellationRequested)
				{
					return;
				}
			}
			this.FinishDisplay();
		}

		private void AddStrips(PointLayer mesh, LinkedList<Point3> path, double halfWidth, Color color)
		{
			// Each pair of neighbouring points makes one strip, so a path of a single point draws
			// nothing.
			for (LinkedListNode<Point3> node = path.First; node?.Next != null; node = node.Next)
			{
				Point3 a = node.Value;
				Point3 b = node.Next.Value;
				double dx = b.X - a.X;
				double dy = b.Y - a.Y;
				double length = Math.Sqrt(dx * dx + dy * dy);
				// A segment with no XY length, such as a pure Z move, has no direction for its
				// normal and is skipped.
				if (length < 1e-9)
				{
					continue;
				}
				// This is the unit normal scaled to the half width. For example, a segment along
				// +X of length 2 with half width 0.1 gives (0, 0.1), so the strip is 0.2 wide.
				double nx = -dy / length * halfWidth;
				double ny = dx / length * halfWidth;
				// The four corners form two triangles, 0-1-2 and 2-3-0.
				mesh.AddPoints(new List<Point3>
				{
					new Point3(a.X + nx, a.Y + ny, a.Z),
					new Point3(a.X - nx, a.Y - ny, a.Z),
					new Point3(b.X - nx, b.Y - ny, b.Z),
					new Point3(b.X + nx, b.Y + ny, b.Z)
				}, new List<int> { 0, 1, 2, 2, 3, 0 }, color);
			}
		}

		protected void ReportProgress(int progress)
		{
			this.progressChanged?.Invoke(this, new ProgressChangedEventArgs(progress, null));
		}

		protected void AddSummary(int currentLayer, int totalLayers, double time, IDictionary<FilamentType, FilamentProfile> filamentUsages, int extruderIndex, IPrintingProfile printingProfile, IInfill infill, IQuality quality, ILayerThickness layerThickness)
		{
			SliceProgressEventArgs args = new SliceProgressEventArgs();
			args.SetCurrentLayer(currentLayer);
			args.SetTotalLayers(totalLayers);
			args.SetPercentComplete(time);
			args.SetFilamentUsages(filamentUsages);
			args.SetExtruderIndex(extruderIndex);
			args.PrintingProfile = printingProfile;
			args.Infill = infill;
			args.Quality = quality;
			args.LayerThickness = layerThickness;
			this.printProcessCompleted?.Invoke(this, args);
		}

		protected void BeginSlice(LayerSlice slice)
		{
			SliceProgressEventArgs args = new SliceProgressEventArgs();
			args.SetCurrentLayer(slice.GetLayerIndex());
			args.SetPercentComplete(slice.GetFeedRate());
			args.SetFilamentUsages(slice.GetFilamentSettings());
			// The sender here is the slice, not this task.
			this.layerReportReady?.Invoke(slice, args);
		}

		protected void AddDisplayItem(IStatusReport item)
		{
			SliceProgressEventArgs args = new SliceProgressEventArgs();
			args.SetHeader(item);
			this.previewDataReady?.Invoke(this, args);
		}

		protected void FinishDisplay()
		{
			this.generateReportCompleted?.Invoke(this, new SliceProgressEventArgs());
		}
	}
}
