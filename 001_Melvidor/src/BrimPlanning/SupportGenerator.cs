/*
 * Plans brim moves around the first layer of a print and writes them out through the inherited
 * G-code writer. Release does the planning: it merges the raft fill area with the support outline,
 * grows that outline into rings, clips them to the build area and walks every ring's points. Each
 * ring is closed and traced by ProcessLayers, ProcessLayer, ProcessPolyline and ProcessPathPoints,
 * which hand every point to MoveCursorTo. Moves are made at currentHeight, which the constructor
 * sets to the platform layer height.
 */
using System.Collections.Generic;
using System.Linq;
using App.Slicing.Session;
using ContourSlicing;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Layering;
using LongGeometry;
using PrinterControl;
using Printing.Enums;
using Printing.Plates;
using PolygonSets;
using RaftPlanning;
using Melvidor.Configuration;
using Melvidor.Data;
using Melvidor.PrintFeatures;

namespace BrimPlanning
{
    public partial class SupportGenerator : RaftGenerator
    {
        private Configuration _conf;
        private SliceLayer _bplatform;
        private Layer _support;

        public SupportGenerator(SliceLayer platform, Layer support, PrinterController printer, ISlicingSession session) : base(printer, session)
        {
            this._bplatform = platform;
            this._support = support;
            this._conf = session.Configuration;

            // Every brim move is made at this height, so the brim shares the platform layer's Z.
            currentHeight = _bplatform.LayerHeight;
        }

        protected void ProcessLayers(List<PolygonSet> frames)
        {
            foreach (var frame in frames)
            {
                ProcessLayer(frame);
            }
        }

        protected void ProcessLayer(PolygonSet frame)
        {
            foreach (var part in frame)
            {
                ProcessPolyline(part);
            }
        }

        protected void ProcessPolyline(Polygon2 part)
        {
            ProcessPathPoints(part, ContourType.Brim);
        }

        protected void ProcessPathPoints(Polygon2 part, ContourType type)
        {
            bool first = true;
            foreach (var point in part)
            {
                MoveCursorTo(point, first, type, first);
                first = false;
            }
        }

        public override void Release()
        {
            gcodeWriter.SetLayer(0);
            gcodeWriter.CanSelectExtruder(Settings().ES_ExtruderNrSupport);
            gcodeWriter.IsExtruderSwitched();

            Polygon2 platform = context.Printer.CreateDualBuildArea(context.Settings.PrintingProfile, true);

            var raft = _bplatform.GetFillArea();
            var support = _support?.GetInnerExtent();

            // Either source may be null and is replaced by an empty set, so the union still works
            // when only one of them exists.
            var raftGood = PolygonExtensions.UnionAll(new PolygonSet(0), new[] { raft ?? new PolygonSet(0), support ?? new PolygonSet(0) });
            GeometryExtensions.Smooth(PolygonExtensions.Buffer(PolygonExtensions.Buffer(raftGood, 1e7, PlateShape.Round), -1e7, PlateShape.Round), _conf.SimplifyPolygonModel * 1e7);

            gcodeWriter.CanSelectExtruder(_conf.ES_ExtruderNrSupport);
            // A quantity of zero or less emits just the merged outline and plans no rings.
            if (_conf.BRM_Quantity <= 0)
            {
                gcodeWriter.IsExtruderSwitched();
                EmitLayer(raftGood);
                return;
            }

            List<PolygonSet> raftLaters = new List<PolygonSet>();

            float gap = _conf.BRM_Offset;
            // Geometry is fixed-point with a scale of 1e7, so BRM_Offset 2 becomes a buffer of
            // 2e7.
            PolygonSet firstLayer = GeometryExtensions.Smooth(PolygonExtensions.Buffer(raftGood, gap * 1e7, PlateShape.Round), _conf.SimplifyPolygonModel * 1e7);
            raftLaters.Add(firstLayer);

            // Each ring is offset from the previous one, so Quantity 3, Offset 2 and Increment 0.5
            // give rings at 2, 2.5 and 3 from the outline.
            for (var a = 1; a < _conf.BRM_Quantity; a++)
            {
                PolygonSet layer = GeometryExtensions.Smooth(PolygonExtensions.BufferRound(raftLaters.Last(), _conf.BRM_Increment * 1e7, 1e6), _conf.SimplifyPolygonModel * 1e7);
                raftLaters.Add(layer);
            }

            // Appending each polygon's first point closes the loop, so the walk ends where it
            // began.
            raftLaters.ForEach(r => r.ForEach(p => p.Add(p.First())));

            var frames = raftLaters.Select(r => PolygonGeometry.PolygonExtensions.ClipToBounds(r, platform)).ToList();
            gcodeWriter.IsExtruderSwitched();
            gcodeWriter.SetFanState(true, true, false);
            // Only the last and widest ring goes to EmitLayer before every clipped ring is traced
            // point by point.
            EmitLayer(raftLaters.LastOrDefault());
            ProcessLayers(frames);
        }

        protected void MoveCursorTo(LongPair point, bool first, ContourType type, bool isPathStart = false)
        {
            // Dividing by 1e7 turns the fixed-point coordinates back into the writer's float
            // units.
            var next = new Point3(point.First / 1e7f, point.Second / 1e7f, currentHeight);
            var distance = gcodeWriter.Cursor.Distance2(next);

            // A path's first point is reached by retracting, lifting by R_LiftZHeight, travelling,
            // lowering and priming, so no material is laid on the way there.
            if (first)
            {
                gcodeWriter.Retract();

                gcodeWriter.MoveIdle(null, null, currentHeight + _conf.R_LiftZHeight);
                gcodeWriter.MoveIdle(next.X, next.Y, currentHeight + _conf.R_LiftZHeight);

                gcodeWriter.MoveIdle(null, null, currentHeight);
                gcodeWriter.Prime();
            }
            else
            {
                var speed = PrintFeatureExtensions.GetFeed(type, context.Configuration);
                int v = PrintFeatureExtensions.GetSpeed(type, context.Configuration);
                // Extrusion is the cursor distance times the feed for this contour type.
                double extrusion = distance * speed;
                //extrusion
                if (gcodeWriter.IsPrinterBusy())
                {
                    // While the printer is busy the move carries only this segment's extrusion.
                    // Otherwise the amount is added to ExtrusionLength and the running total is
                    // sent.
                    gcodeWriter.SendMove(next.X, next.Y, currentHeight, v, extrusion, type, null, null, null, null, null, null, 1);
                }
                else
                {
                    gcodeWriter.ExtrusionLength += extrusion;
                    gcodeWriter.SendMove(next.X, next.Y, currentHeight, v, gcodeWriter.ExtrusionLength, type, null, null, null, null, null, null, 1);
                }
            }

            // The cursor is updated last, so the next distance is measured from this point.
            gcodeWriter.Cursor = next;
        }

        protected virtual void EmitLayer(PolygonSet part)
        {
            // Null sets and sets without any points are skipped, so nothing is queued for them.
            if (part == null || part.Sum(p => p.Count) == 0)
            {
                return;
            }

            var pl = part.FirstOrDefault();
            var p = pl?.FirstOrDefault();
            var point = p != null ? new Point3(p.Value, 1e7, 0d) : new Point3();
            gcodeWriter.QueueMove(currentHeight, part, point);
        }
    }
}
