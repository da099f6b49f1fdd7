/*
 * Turns a PrintJob's layer records into a per-layer display plan with an estimated print time,
 * then emits display items for each layer's contours. BuildLayerPlan must run first, because it
 * sets printJob and displayInfo, which EmitLayerCommands then walks. Both methods report progress
 * or watch the shared cancellation source and may stop early with a partial result. Times are
 * built in milliseconds from configuration delays and in seconds from a trapezoidal motion model,
 * then totalled per layer in seconds. The constructor fills the shared PathColorPalette from the
 * mesh areas; GetContourColor falls back to those colours.
 */
using ProgressTracking;
using ModelDisplay;
using ItemKind;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.PrinterProfiles;
using PolygonPaths;
using LayerGeometry;
using LayerSerialization;
using LayerSettings;
using LayerToolpath;
using Layers;
using MeshColors;
using PathVisualization;
using PolygonGeometry;
using Printing.Enums;
using PrintJobs;
using StringResources;
using Melvidor.Configuration;
using Melvidor.Printers.Enums;
using Melvidor.Settings.Implementations;

namespace ResinPlanning
{
	public class ResinPrintPlanner : ProgressTask
	{
		/// <summary>
		/// Used for both speeding up and slowing down in CalculateMoveTime, in distance units per
		/// second squared.
		/// </summary>
		private readonly double acceleration;
		private readonly double approachDistance;
		private readonly double reserveDistance;
		private readonly double wiperTravelDistance;
		/// <summary>
		/// Added to every layer in milliseconds; supportOverheadTime is added only to layers that
		/// have support or raft contours.
		/// </summary>
		private readonly double layerOverheadTime;
		private readonly double supportOverheadTime;
		private readonly ResinConfiguration resinConfiguration;

		public ResinPrintPlanner(CancellationTokenSource cancellationTokenSource, ResinConfiguration configuration, double offset, IReadOnlyList<ColoredMeshArea> meshAreas)
			: base(cancellationTokenSource, false, offset, meshAreas, false)
		{
			this.acceleration = 10.0;
			this.approachDistance = 0.025;
			this.reserveDistance = 40.0;
			this.wiperTravelDistance = 140.0;
			this.layerOverheadTime = 400.0;
			this.supportOverheadTime = 100.0;
			this.resinConfiguration = configuration;
			// Takes the first mesh area of each kind as the fallback colour; any later areas of
			// the same kind are ignored.
			PathColorPalette.PrimaryColor = Enumerable.FirstOrDefault<ColoredMeshArea>(meshAreas, (ColoredMeshArea meshArea) => meshArea.Area == MeshColorArea.Model).Color;
			PathColorPalette.SecondaryColor = Enumerable.FirstOrDefault<ColoredMeshArea>(meshAreas, (ColoredMeshArea meshArea) => meshArea.Area == MeshColorArea.Support).Color;
			PathColorPalette.RaftColor = Enumerable.FirstOrDefault<ColoredMeshArea>(meshAreas, (ColoredMeshArea meshArea) => meshArea.Area == MeshColorArea.Raft).Color;
			PathColorPalette.HighlightColor = Enumerable.FirstOrDefault<ColoredMeshArea>(meshAreas, (ColoredMeshArea meshArea) => meshArea.Area == MeshColorArea.SmallContour).Color;
			PathColorPalette.SeamColor = Enumerable.FirstOrDefault<ColoredMeshArea>(meshAreas, (ColoredMeshArea meshArea) => meshArea.Area == MeshColorArea.Seam).Color;
			PathColorPalette.PauseColor = Enumerable.FirstOrDefault<ColoredMeshArea>(meshAreas, (ColoredMeshArea meshArea) => meshArea.Area == MeshColorArea.Pause).Color;
		}

		public override ModelDisplayInfo BuildLayerPlan(PrintJob job)
		{
			this.printJob = job;
			double elapsedTime = 0.0;
			this.printerProfile = PrinterProfileFactory.CreateProfile(this.printJob.GetHardwareVersion());
			this.printerProfile.Initialize(this.printJob.ResinLayers.Length);
			this.displayInfo = new ModelDisplayInfo();
			// A leading slice with index -1 sits one layer thickness below zero, with zero time
			// and the freshly initialised profile results; EmitLayerCommands skips its contents.
			LayerSlice slice = this.displayInfo.AddLayer();
			slice.SetLayerIndex(-1);
			slice.LayerThickness = this.printJob.ResinLayers[0].LayerThickness;
			slice.SetFeedRate(0.0);
			slice.ZHeight = new double?(-(double)slice.LayerThickness);
			slice.SetFilamentSettings(this.printerProfile.GetResults());
			for (int i = 0; i < this.printJob.ResinLayers.Length; i++)
			{
				slice = this.displayInfo.AddLayer();
				slice.SetLayerIndex(i);
				slice.LayerThickness = this.printJob.ResinLayers[i].LayerThickness;
				// Only the final record counts as the last layer, so only it gets the extra
				// blanking and delay time.
				elapsedTime += this.CalculateLayerTime(this.printJob.ResinLayers[i], i >= this.printJob.ResinLayers.Length - 1, this.printJob.GetHardwareVersion());
				// The value stored is the running total of estimated seconds, not a rate.
				slice.SetFeedRate(elapsedTime);
				slice.ZHeight = new double?((double)this.printJob.ResinLayers[i].Height);
				foreach (ContourLayer contourLayer in this.printJob.ResinLayers[i].Contours)
				{
					// Support-interface contours add no polygon area to the profile correction;
					// every other kind does.
					if (contourLayer.Type() != ContourKind.SupportInterface)
					{
						foreach (Polygon2 polygon in contourLayer)
						{
							this.printerProfile.ApplyCorrection(PolygonExtensions.Area(polygon), slice.LayerThickness);
						}
					}
				}
				slice.SetFilamentSettings(this.printerProfile.GetResults());
				if (this.printJob.GetPauseLayers() != null && Enumerable.Any<int>(this.printJob.GetPauseLayers()) && this.printJob.GetPauseLayers().Contains(i))
				{
					slice.Pause = true;
				}
				// Rounds to the nearest whole percent, with ties going to the even number, e.g.
				// 200 layers: i=3 gives 1.5, so 2. Progress is reported and cancellation is
				// checked only when this value changes. A cancelled run returns without a summary.
				int progress = (int)Math.Round((double)(i / (float)this.printJob.ResinLayers.Length * 100f));
				if (this.lastProgress != progress)
				{
					this.ReportProgress(progress);
					this.lastProgress = progress;
					if (this.cancellationTokenSource.IsCancellationRequested)
					{
						return this.displayInfo;
					}
				}
			}
			// The summary takes the last slice's index and its cumulative time as the job totals.
			this.AddSummary(slice.GetLayerIndex(), 0, slice.GetFeedRate(), slice.GetFilamentSettings(), 0, this.printJob.PrintingProfile, null, null, this.printJob.LayerThickness);
			return this.displayInfo;
		}

		private double CalculateLayerTime(LayerRecord layer, bool isLastLayer, HardwareVersion hardwareVersion)
		{
			// For the first NumberOfFirstLayers layers, the slower of the first-layer rate and the
			// normal rate is used.
			double liftFeedRate = (double)((layer.Index < this.resinConfiguration.NumberOfFirstLayers) ? global::System.Math.Min(this.resinConfiguration.FirstZLiftFeedRate, this.resinConfiguration.ZLiftFeedRate) : this.resinConfiguration.ZLiftFeedRate);
			double retractRate = (double)((layer.Index < this.resinConfiguration.NumberOfFirstLayers) ? global::System.Math.Min(this.resinConfiguration.FirstZLiftRetractRate, this.resinConfiguration.ZLiftRetractRate) : this.resinConfiguration.ZLiftRetractRate);
			double extraLift = 0.0;
			double extraFastLift = 0.0;
			// Large cross-sections lift further in proportion to coverage: LiftDistance 5 and
			// coverage 0.6 give an extra 3, for a lift of 8.
			if (layer.Coverage >= this.resinConfiguration.PlatformCoverageThreshold)
			{
				extraLift = this.resinConfiguration.LiftDistance * (double)layer.Coverage;
				extraFastLift = this.resinConfiguration.FastLiftDistance * (double)layer.Coverage;
			}
			double liftTime = this.CalculateMoveTime(this.resinConfiguration.LiftDistance + extraLift, liftFeedRate);
			// A fast rate within ±0.001 counts as zero, and that move takes no time. This also
			// keeps CalculateMoveTime from dividing by zero.
			double fastLiftTime = ((this.resinConfiguration.FastZLiftFeedRate < 0.001) & (this.resinConfiguration.FastZLiftFeedRate > -0.001)) ? 0.0 : this.CalculateMoveTime(this.resinConfiguration.FastLiftDistance + extraFastLift, this.resinConfiguration.FastZLiftFeedRate);
			double fastRetractTime = ((this.resinConfiguration.FastZLiftRetractRate < 0.001) & (this.resinConfiguration.FastZLiftRetractRate > -0.001)) ? 0.0 : this.CalculateMoveTime(this.resinConfiguration.FastLiftRetractDistance + extraFastLift, this.resinConfiguration.FastZLiftRetractRate);
			// The platform comes back down by the net height it rose (lift plus extra lift, plus
			// the fast lift minus the fast retract) and by approachDistance, less one layer
			// thickness. This leaves it one layer higher. The last approachDistance is timed on
			// its own below.
			double retractTime = this.CalculateMoveTime(this.resinConfiguration.LiftDistance + extraLift + this.resinConfiguration.FastLiftDistance - this.resinConfiguration.FastLiftRetractDistance + this.approachDistance - (double)layer.LayerThickness, retractRate);
			double approachTime = this.CalculateMoveTime(this.approachDistance, retractRate);
			double moveTime = liftTime + fastLiftTime + fastRetractTime + retractTime + approachTime;
			if (isLastLayer)
			{
				// The configuration delays are in milliseconds, so they are converted to seconds
				// here.
				moveTime += (this.resinConfiguration.LayerBlankingTime + (double)this.resinConfiguration.DelayAfterMoveDown + this.resinConfiguration.DelayMoveCompensation) / 1000.0;
			}
			// The wiper runs on layer 0 and on every Nth layer after it. WiperEveryNLayer must be
			// non-zero when the wiper is enabled, or the modulo throws.
			if (this.resinConfiguration.EnableWiper && layer.Index % this.resinConfiguration.WiperEveryNLayer == 0)
			{
				// One second is added to the travel time, e.g. speed 70 gives 140/70 + 1 = 3
				// seconds.
				double wiperTime = this.wiperTravelDistance / this.resinConfiguration.WiperSpeed + 1.0;
				moveTime += wiperTime;
			}
			// Everything here is summed in milliseconds. Example: Revision 2000, blanking 500,
			// zero delays, no support and a 6 s move time give 2000 + 500 + 6000 + 400 = 8900 ms,
			// returned as 8.9 s.
			double layerTime = layer.Revision + (double)this.resinConfiguration.LayerBlankingTime + this.resinConfiguration.DelayAfterMoveDown + this.resinConfiguration.DelayMoveCompensation;
			if (this.resinConfiguration.EnableAdditionalSupportDisplayTime && Enumerable.Any<ContourLayer>(layer.Contours, (ContourLayer x) => x.Type() == ContourKind.Support || x.Type() == ContourKind.Raft))
			{
				layerTime += this.resinConfiguration.AdditionalSupportDisplayTime;
				layerTime += this.supportOverheadTime;
			}
			layerTime += moveTime * 1000.0;
			layerTime += this.layerOverheadTime;
			return layerTime / 1000.0;
		}

		private double CalculateMoveTime(double distance, double feedRate)
		{
			// Converts a per-minute rate to per-second. Speeding up and slowing down both take a
			// ramp of v²/(2a).
			feedRate /= 60.0;
			double rampDistance = feedRate * feedRate / (2.0 * this.acceleration);
			// If both ramps fit, the move runs at full speed in between: 300/min is 5/s with a
			// ramp of 1.25, so a distance of 8 takes 1 + 5.5/5 = 2.1 s. Otherwise it speeds up to
			// the midpoint and slows down again, so a distance of 1 takes 2·√0.1 ≈ 0.63 s.
			if (2.0 * rampDistance < distance)
			{
				return 2.0 * (feedRate / this.acceleration) + (distance - 2.0 * rampDistance) / feedRate;
			}
			return 2.0 * Math.Sqrt(distance / this.acceleration);
		}

		public override void EmitLayerCommands()
		{
			try
			{
				foreach (LayerSlice slice in this.displayInfo.GetLayers())
				{
					this.BeginSlice(slice);
					// The index -1 lead slice is begun, but it has no layer record and gets no
					// items.
					if (slice.GetLayerIndex() >= 0)
					{
						if (slice.Pause)
						{
							PointLayer pointLayer = App.Mesh.Coloring.ColoredMeshBuilder.BuildColoredMesh(slice);
							this.AddDisplayItem(pointLayer);
						}
						LayerRecord layer = this.printJob.ResinLayers[slice.GetLayerIndex()];
						foreach (ContourLayer contourLayer in layer.Contours)
						{
							if (contourLayer.Type() != ContourKind.SupportInterface)
							{
								// The thickness is left null only when support exposure is enabled
								// and the contour is model or support; raft contours always get
								// the layer thickness.
								bool supportExposure = (contourLayer.Type() == ContourKind.Model || contourLayer.Type() == ContourKind.Support) && this.printJob.GetSupportExposureEnabled();
								int layerIndex = slice.GetLayerIndex();
								string label = this.GetContourLabel(contourLayer.Type());
								// Contours are placed at the top of their layer: the layer height
								// plus its thickness.
								float top = (float)layer.Height + layer.LayerThickness;
								float? thickness;
								if (supportExposure)
								{
									thickness = null;
								}
								else
								{
									thickness = new float?(layer.LayerThickness);
								}
								SliceSettings sliceSettings = new SliceSettings(layerIndex, label, top, thickness, this.GetContourColor(contourLayer.Type()), contourLayer);
								this.AddDisplayItem(sliceSettings);
							}
						}
						// Cancellation is checked after each layer and skips FinishDisplay, as
						// does an out-of-memory failure.
						if (this.cancellationTokenSource.IsCancellationRequested)
						{
							return;
						}
					}
				}
				this.FinishDisplay();
				return;
			}
			catch (OutOfMemoryException)
			{
				return;
			}
		}

		private string GetContourLabel(ContourKind kind)
		{
			string result;
			// Raft and support interface share one message; model contours and any other kind use
			// the default.
			if (kind == ContourKind.Support)
			{
				result = StringTable.GetMessage(33078);
			}
			else if (kind == ContourKind.SupportInterface)
			{
				result = StringTable.GetMessage(33066);
			}
			else if (kind == ContourKind.Raft)
			{
				result = StringTable.GetMessage(33066);
			}
			else
			{
				result = StringTable.GetMessage(1120);
			}
			return result;
		}

		private global::System.Drawing.Color GetContourColor(ContourKind kind)
		{
			global::System.Drawing.Color result;
			if (kind == ContourKind.Support)
			{
				// A palette outline override wins when it is non-null; otherwise the colour set in
				// the constructor is used. Both support kinds fall back to the secondary colour.
				result = PathColorPalette.GetOutlineColor(ContourType.SupportContour, false) ?? PathColorPalette.SecondaryColor;
			}
			else if (kind == ContourKind.SupportInterface)
			{
				result = PathColorPalette.GetOutlineColor(ContourType.SupportInterfaceContour, false) ?? PathColorPalette.SecondaryColor;
			}
			else if (kind == ContourKind.Raft)
			{
				result = PathColorPalette.GetOutlineColor(ContourType.Raft, false) ?? PathColorPalette.RaftColor;
			}
			else
			{
				result = PathColorPalette.GetOutlineColor(ContourType.ModelContour, false) ?? PathColorPalette.PrimaryColor;
			}
			return result;
		}
	}
}
