/*
 * Builds the first-layer brim around the model and its support and writes it as toolhead moves.
 * GenerateBrim merges the model perimeters and the support paths into one outline, then grows it
 * outward into a set of rings. Each ring is closed, clipped to the printer platform and sent
 * through ProcessLayerGroups, ProcessLayerSet and ProcessPathList to WritePathSegments, which
 * passes each point to WritePathPoint. Path coordinates are integers scaled by 1e7; WritePathPoint
 * divides them back and keeps the toolhead cursor so that each move's extrusion follows the
 * distance from the previous point.
 */
using System.Collections.Generic;
using System.Linq;
using GCodeGeneration;
using Melvidor.Data;
using Melvidor.Configuration;
using IntPoint = LongGeometry.LongPair;
using ExtrusionType = Printing2.ExtrusionType;
using JobContext = Context.JobContext;
using ChainJoinMode = FillKind.ClipFillType;
using ClipJoinType = JoinKind.JoinKind;

namespace BrimGeneration
{
	public class BrimGenerator : PrintJobBase
	{
		private Configuration config;
		private LayerSource preprocessorPack;
		private SupportSource postprocessorPack;
		public BrimGenerator(LayerSource layerSource, SupportSource supportSource, GCodeBuilder builder, JobContext context) : base(builder, context)
		{
			preprocessorPack = layerSource;
			postprocessorPack = supportSource;
			config = context.Configuration;
			zOffset = preprocessorPack.Z;
		}

		protected void ProcessLayerGroups(List<List<List<IntPoint>>> layerGroups)
		{
			foreach (var layerSet in layerGroups)
			{
				ProcessLayerSet(layerSet);
			}
		}

		protected void ProcessLayerSet(List<List<IntPoint>> layerSet)
		{
			foreach (var path in layerSet)
			{
				ProcessPathList(path);
			}
		}

		protected void ProcessPathList(List<IntPoint> path)
		{
			WritePathSegments(path, ExtrusionType.Brim);
		}

		protected void WritePathSegments(List<IntPoint> path, ExtrusionType type)
		{
			bool first = true;
			foreach (var point in path)
			{
				// The first point of each path is a travel move with retraction and Z lift; every
				// later point is an extruding segment.
				WritePathPoint(point, first, type, first);
				first = false;
			}
		}

		public override void GenerateBrim()
		{
			toolhead.SetLayer(0);
			toolhead.SetExtruder(GetSettings().ES_ExtruderNrSupport);
			toolhead.IsExtruderActive();
			var platform = ApplicationState.Printer.GetPlatform(ApplicationState.Settings.PrintingProfile);
			var modelPaths = preprocessorPack.PerimeterToolPaths();
			var supportPaths = postprocessorPack?.GetSupportPaths();
			var combined_paths = new List<List<IntPoint>>();
			if (modelPaths != null)
			{
				// Each union starts from the accumulated list, so a null model or support path
				// list is simply left out of the outline.
				combined_paths = PolygonOperations.PolygonExtensions.Union(combined_paths, modelPaths, ChainJoinMode.NonZero, ChainJoinMode.NonZero);
			}
			if (supportPaths != null)
			{
				combined_paths = PolygonOperations.PolygonExtensions.Union(combined_paths, supportPaths, ChainJoinMode.NonZero, ChainJoinMode.NonZero);
			}
			PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(combined_paths, 1e7, ClipJoinType.Miter), -1e7, ClipJoinType.Miter), config.SimplifyPolygonModel * 1e7);
			toolhead.CanExtrude(config.ES_ExtruderNrSupport);
			// With no brim rings requested, only the merged outline is handed to WriteBrimLayer
			// and nothing is extruded here.
			if (config.BRM_Quantity <= 0)
			{
				toolhead.IsExtruderActive();
				WriteBrimLayer(combined_paths);
				return;
			}
			var brim_paths = new List<List<List<IntPoint>>>();
			// The first ring sits half an increment further out, so a line of that width starts at
			// the requested gap. For example, an offset of 2, no shrinkage and an increment of 1
			// give 2.5, which is 2.5e7 in path units.
			float offset = config.BRM_Offset + GetSettings().ShrinkageCompensation + GetSettings().BRM_Increment / 2f;
			var starting_paths = PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(combined_paths, offset * 1e7, ClipJoinType.Miter), config.SimplifyPolygonModel * 1e7);
			brim_paths.Add(starting_paths);
			// Each further ring is offset from the previous one by one increment, so ring i lies i
			// increments beyond the first.
			for (int i = 1; i < config.BRM_Quantity;i++)
			{
				var offsetted_paths = PolygonSimplifier.Simplify(PolygonOffsetter.OffsetWithTolerance(brim_paths.Last(), config.BRM_Increment * 1e7, 1e6), config.SimplifyPolygonModel * 1e7);
				brim_paths.Add(offsetted_paths);
			}
			// Appending each loop's first point closes the ring so the last segment returns to the
			// start.
			brim_paths.ForEach(y => y.ForEach(x => x.Add(x.First())));
			var brim = brim_paths.Select(x => GeometryHelper.ClipToPlatform(x, platform)).ToList();
			toolhead.IsExtruderActive();
			toolhead.SetSwitchState(true, true, false);
			// WriteBrimLayer receives the outermost unclipped ring, and the clipped rings are then
			// written in order from innermost to outermost.
			WriteBrimLayer(brim_paths.LastOrDefault());
			ProcessLayerGroups(brim);
		}

		protected void WritePathPoint(IntPoint point, bool jump_first, ExtrusionType type, bool isBrim = false)
		{
			var pt = new Point3(point.X / 10000000f, point.Y / 10000000f, zOffset);
			var distance = toolhead.Cursor.Distance2(pt);
			// The nozzle retracts, rises by R_LiftZHeight, travels, lowers back to the layer
			// height and then primes.
			if (jump_first)
			{
				toolhead.RetractBack();
				toolhead.MoveIdle(null, null, zOffset + config.R_LiftZHeight);
				toolhead.MoveIdle(pt.X, pt.Y, zOffset + config.R_LiftZHeight);
				toolhead.MoveIdle(null, null, zOffset);
				toolhead.ExtrudeForward();
			}
			else
			{
				var flow = FlowCalculator.GetFlowRate(type, ApplicationState.Configuration);
				var speed = FlowCalculator.GetSpeed(type, ApplicationState.Configuration);
				// Extrusion is the distance from the current cursor multiplied by the flow rate
				// for this extrusion type.
				var extrusion = distance * flow;
				if (toolhead.IsRelativeMode())
				{
					toolhead.EmitMoveCommand(pt.X, pt.Y, zOffset, speed, extrusion, type, null, null, null, null, null, null, 1);
				}
				else
				{
					// In absolute mode the running total is accumulated and emitted instead of the
					// per-segment amount.
					toolhead.PendingExtrusion += extrusion;
					toolhead.EmitMoveCommand(pt.X, pt.Y, zOffset, speed, toolhead.PendingExtrusion, type, null, null, null, null, null, null, 1);
				}
			}
			// The cursor is updated after the move so the next point measures its distance from
			// here.
			toolhead.Cursor = pt;
		}

		protected virtual void WriteBrimLayer(List<List<IntPoint>> paths)
		{
			// An empty or null set of paths produces no extruder update.
			if (paths == null || paths.Sum(cp => cp.Count) == 0)
			{
				return;
			}
			var firstPoint = paths.FirstOrDefault()?.FirstOrDefault();
			var startCoord = firstPoint.HasValue ? new Point3(firstPoint.Value, 1e7, 0d) : new Point3();
			toolhead.UpdateExtruder(zOffset, paths, startCoord);
		}
	}
}
