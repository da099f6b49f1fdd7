/*
 * Draws a short cleaning line of extruded material before printing continues, with two strategies
 * sharing one base class. The single-head strategy grows the given outline outward, clips it to
 * the build area, picks the ring nearest the last nozzle position and extrudes along a stretch of
 * it up to the cleaning-line length. The dual-head strategy extrudes one straight line at a fixed
 * spot near the platform's front edge, its direction set by the printer's step counter. Both send
 * the same raw command, jump across in XY and then down in Z, prime, then extrude while updating
 * the printer's cumulative ExtrusionLength and Cursor. The factory picks the dual-head strategy
 * only for switching extruders on the M300Dual model.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Printing.Rendering;
using LongGeometry;
using PolygonGeometry;
using PolygonSets;
using Polygons;
using PrinterControl;
using PrinterModelMapping;
using Printing.Enums;
using Printing.Extensions;
using Printing.Models;
using Printing.Plates;
using Melvidor.Data;
using Melvidor.PrintFeatures;
using Melvidor.Printers.Enums;
using PackedFlags;

namespace PrintingCore
{
    /// <summary>
    /// Holds the cleaning-line length read from configuration at construction; subclasses decide
    /// where and how the line is drawn.
    /// </summary>
    public abstract class PrintStrategy : IPointRenderer
    {
        /// <summary>
        /// A value of zero or less makes both shown RenderPoint overrides return before sending
        /// anything to the printer.
        /// </summary>
        protected float cleaningLineLength;

        protected PrintStrategy(Melvidor.Configuration.Configuration config)
        {
            cleaningLineLength = config.RB_CleaningLineLength;
        }

        public abstract void RenderPoint(double z, PolygonSet transformation, Melvidor.Data.Point3 lastPosition);
    }
}

namespace SingleHeadPrinting
{
    using PrintingCore;

    public partial class SingleHeadStrategy : PrintStrategy
    {
        private readonly PrinterBase geometry;
        private readonly PrinterController printer;
        private readonly Melvidor.Configuration.Configuration configuration;

        public SingleHeadStrategy(PrinterController printer) : base(printer.GetPrinterProfile().Configuration)
        {
            this.printer = printer;
            geometry = printer.GetPrinterProfile().Printer;
            configuration = printer.GetPrinterProfile().Configuration;
        }
        /// <summary>
        /// Works in the integer geometry's units, which are the real coordinates times 1e7, and
        /// converts back to real units only when measuring and sending moves.
        /// </summary>
        public override void RenderPoint(double z, PolygonSet transform, Melvidor.Data.Point3 lastPosition)
        {
            if (cleaningLineLength <= 0)
                return;
            printer.SendRawCommand(StringResources.StringTable.GetMessage(35442));
            // Half the stake length in scaled units; if both parts of an open ring around the
            // nearest point are shorter than this, another ring is chosen.
            float maxCleanDistance = cleaningLineLength * 1e+07f / 2;
            // Without a last position the search measures from the origin.
            LongPair lastPos = lastPosition?.ToIntPoint() ?? new LongPair(0, 0);
            // Grows the outline outward by 2e7 scaled units, which is 2 real units, with mitred
            // corners.
            PolygonSet paths = Geometry.Polygons.PolygonExtensions.Buffer(transform, 2e+07, PlateShape.Miter);
            float stakeLength = cleaningLineLength * 1e+07f;
            // Repeating the first point closes each non-empty ring, so that ring yields equal
            // first and last points below.
            foreach (var stake in paths.Where(poly => poly != null && poly.Any()))
                stake.Add(stake.First());

            // After clipping the set may be empty, in which case nothing is drawn.
            paths = PolygonGeometry.PolygonExtensions.ClipToBounds(paths, geometry.CreateDualBuildArea(printer.GetPrinterProfile().Settings.PrintingProfile, true));

            //sorting stakes to right (if possible) and splitting too long ones 

            if (paths.Count == 0)
                return;
            // Finds, over all rings, the point nearest the last position and remembers the ring it
            // lies on.
            double minDist = Double.MaxValue;
            LongPair bestPoint = new LongPair();
            Polygon2 path = paths.First();
            foreach(var poly in paths)
            {
                var closestPoint = poly.NearestPointWithDistance(lastPos, out var dist);
                if(dist<minDist)
                {
                    minDist = dist;
                    bestPoint = closestPoint;
                    path = poly;
                }
            }
            var bestIdx = path.IndexOf(bestPoint);
            
            if(path.First()==path.Last())//circular path search for best start and correct direction 
            {
                // Rotating moves the nearest point to the front; for example, with 6 points and
                // bestIdx 2 the order becomes 2,3,4,5,0,1.
                path = PolygonGeometry.PolygonExtensions.ToPath(path.Skip(bestIdx).Concat(path.Take(bestIdx)));//set the best point as first, so that the path starts right after
                bestIdx = 0;//first point now is right beside the last position
            }
            else//positioning cleaning stake to the right (optimizing travels)
            {
                // Length of the open path from the nearest point to the end; only if it is shorter
                // than a full stake is the direction or ring reconsidered.
                double dist1 = PolygonGeometry.PolygonExtensions.OpenLength(PolygonGeometry.PolygonExtensions.ToPath(path.Skip<LongPair>(bestIdx)));
                if(dist1 < stakeLength)
                {
                    double dist2 = PolygonGeometry.PolygonExtensions.OpenLength(PolygonGeometry.PolygonExtensions.ToPath(path.Take(bestIdx + 1)));
                    if (dist2 > dist1)
                    {
                        // Walking the longer side keeps more of the stake; after reversal the same
                        // point sits at Count - bestIdx - 1, e.g. index 3 of 10 becomes 6.
                        path.Reverse();
                        bestIdx = path.Count() - bestIdx - 1;
                    }
                    // When both sides are under half a stake, the ring that offers the most length
                    // up to one stake is taken instead, started from whichever end lies nearer the
                    // last position.
                    if(Math.Max(dist1,dist2) < maxCleanDistance)
                    { 
                        path = paths.OrderByDescending(po => PolygonGeometry.PolygonExtensions.OpenLengthUpTo(po, stakeLength)).First();
                        bestIdx = 0;
                        if(path.First().SquaredDistanceTo(lastPos)> path.Last().SquaredDistanceTo(lastPos))
                            path.Reverse();
                    }
                }
            }
           
            double tempDist = 0;
            // Collects the points of the cleaning stretch in walking order; popping later yields
            // them reversed, so the nozzle lands at the far end and extrudes back toward the start
            // point.
            var remainingPath = new Stack<LongPair>();
            remainingPath.Push(path[bestIdx]);
            // Divides scaled coordinates back to real units so edge lengths compare with
            // cleaningLineLength.
            double resonalbeSize = 1e+07;
            //generating paths from the cleaning stake 
            while (tempDist < cleaningLineLength && bestIdx < path.Count - 1)
            {
                // The loop stops once the summed length reaches cleaningLineLength or the ring
                // runs out of points.
                var nextIdx = bestIdx + 1;
                var edge = new PathSegment(new Point3(path[bestIdx].First/ resonalbeSize, path[bestIdx].Second / resonalbeSize, z), new Point3(path[nextIdx].First / resonalbeSize, path[nextIdx].Second / resonalbeSize, z));
                tempDist += edge.Length();

                // The last edge is cut to fit exactly; with a length of 5 and edges 3 and 4, the
                // sum 7 exceeds by 2, so the second edge is shortened to 2.
                if (tempDist > cleaningLineLength)
                {
                    edge.SetLengthFromStart(edge.Length() - (tempDist - cleaningLineLength));
                    var newIntPoint = new LongPair((long)(edge.EndPoint.X * resonalbeSize), (long)(edge.EndPoint.Y * resonalbeSize));
                    remainingPath.Push(newIntPoint);
                    break;
                }
                else
                    remainingPath.Push(path[nextIdx]);
                bestIdx = nextIdx;
            }
            // A single point gives no segment to extrude.
            if(remainingPath.Count<2)
                return;
            var cleaningPoint = new Point3(remainingPath.Pop(), 1e7, z);
            ContourType type = ContourType.Jump;
            int moveWord = type.GetSpeed(configuration);
            double extrusion = printer.IsPrinterBusy() ? 0 : printer.ExtrusionLength;
            // Moving in XY first with Z left unchanged, then lowering, keeps the travel at the
            // current height; a jump passes the unchanged total, or 0 while the printer is busy.
            printer.SendMove(cleaningPoint.X, cleaningPoint.Y, null, moveWord, extrusion, type);
            printer.SendMove(cleaningPoint.X, cleaningPoint.Y, z, moveWord, extrusion, type);
            printer.Cursor = cleaningPoint;

            // Priming happens at the stake's far end, right before extruding back along it.
            printer.Prime();

            type = ContourType.Raft;
            moveWord = type.GetSpeed(configuration);
            var moveFeed = type.GetFeed(configuration);
            while (remainingPath.Count > 0)
            {
                cleaningPoint = new Point3(remainingPath.Pop(), 1e7, z);
                
                var distance = cleaningPoint.Distance2(printer.Cursor);
                
                // Extrusion is segment length times the raft feed; the running total always grows,
                // but a busy printer is sent only the increment and an idle one the absolute
                // total.
                extrusion = distance * moveFeed;
                printer.ExtrusionLength += extrusion;
                extrusion = printer.IsPrinterBusy() ? extrusion : printer.ExtrusionLength;
                printer.SendMove(cleaningPoint.X, cleaningPoint.Y, cleaningPoint.Z, moveWord, extrusion, type);
                // Updating Cursor makes the next distance measure from this point.
                printer.Cursor = cleaningPoint;
            }

        }
    }
}

namespace DualHeadPrinting
{
    using PrintingCore;

    public partial class DualHeadStrategy : PrintStrategy
    {
        protected PrinterBase geometry;
        protected PrinterController printer;
        protected Melvidor.Configuration.Configuration configuration;
        /// <summary>
        /// Start of the straight line along X; the line runs from it over cleaningLineLength.
        /// </summary>
        protected double baseHeight;

        public DualHeadStrategy(PrinterController printer) : base(printer.GetPrinterProfile().Configuration)
        {
            this.printer = printer;
            geometry = printer.GetPrinterProfile().Printer;
            configuration = printer.GetPrinterProfile().Configuration;
        }

        /// <summary>
        /// At step 0 the line runs from baseHeight + length back to baseHeight, otherwise forward,
        /// so its direction alternates by step.
        /// </summary>
        protected virtual double GetLeftEdgeX()
        {
            if (printer.StepCounter == 0)
            {
                return baseHeight + cleaningLineLength;
            }
            return baseHeight;
        }

        protected virtual double GetRightEdgeX()
        {
            if (printer.StepCounter == 0)
            {
                return baseHeight;
            }
            return baseHeight + cleaningLineLength;
        }

        /// <summary>
        /// Front and back Y are equal, so the line is parallel to X at 3 units past the platform's
        /// Y at step 0 and 1 unit otherwise.
        /// </summary>
        protected virtual double GetFrontY()
        {
            return geometry.BuildPlatform().Y + ((printer.StepCounter == 0) ? 3 : 1);
        }

        protected virtual double GetBackY()
        {
            return geometry.BuildPlatform().Y + ((printer.StepCounter == 0) ? 3 : 1);
        }

        /// <summary>
        /// Uses RB_Height when the printer is ready or the nozzle is below RB_Height + 2.5; e.g.
        /// with RB_Height 0.3 a cursor at Z 2.0 gives 0.3, one at 3.0 stays at 3.0.
        /// </summary>
        protected virtual double GetSafeZ()
        {
            if (printer.GetState().IsReady())
                return configuration.RB_Height;
            else if (printer.Cursor.Z < configuration.RB_Height + 2.5)
            {
                return configuration.RB_Height;
            }
            return printer.Cursor.Z;
        }

        public override void RenderPoint(double z, PolygonSet transformation, Melvidor.Data.Point3 lastPosition)
        {
            if (cleaningLineLength <= 0)
                return;

            // Step 0 draws only in the finished state, later steps only in the prepared state.
            if (printer.StepCounter == 0)
            {
                if (!printer.GetState().IsFinished)
                    return;
            }
            else if (!printer.GetState().IsPrepared)
                return;

            var xBegin = GetLeftEdgeX();
            var yBegin = GetFrontY();
            var xEnd = GetRightEdgeX();
            var yEnd = GetBackY();
            // The given z, transformation and lastPosition do not affect the line; height comes
            // from GetSafeZ.
            z = GetSafeZ();
            printer.SendRawCommand(StringResources.StringTable.GetMessage(35442));
            // The fan state is saved here and restored after the line, with the third flag
            // cleared.
            ModeValue currExtrusionParameters = printer.GetFanState();

            printer.SetFanState(true, true, false);

            Point3 point3 = new Point3(xBegin, yBegin, z);
            ContourType moveType1 = ContourType.Jump;
            int mWrd = moveType1.GetSpeed(configuration);

            double extr = printer.IsPrinterBusy() ? 0 : printer.ExtrusionLength;
            printer.SendMove(point3.X, point3.Y, null, mWrd, extr, moveType1);
            printer.SendMove(point3.X, point3.Y, point3.Z, mWrd, extr, moveType1);
            printer.Cursor = point3;
            printer.Prime();

            point3 = new Point3(xEnd, yEnd, z);
            double distance = point3.Distance2(printer.Cursor);

            ContourType moveType2 = ContourType.Raft;
            mWrd = moveType2.GetSpeed(configuration);
            float moveFeed = moveType2.GetFeed(configuration);
            // Extrudes the line's length times the raft feed, sent as an increment when busy and
            // as the new total otherwise, like the single-head version.
            extr = distance * moveFeed;
            printer.ExtrusionLength += extr;

            extr = printer.IsPrinterBusy() ? extr : printer.ExtrusionLength;

            printer.SendMove(point3.X, point3.Y, point3.Z, mWrd, extr, moveType2);

            printer.Cursor = point3;

            printer.SetFanState(currExtrusionParameters.IsPrimary, currExtrusionParameters.IsSecondary, false);

            // Retracts only if the printer is no longer in the prepared state after drawing.
            if (!printer.GetState().IsPrepared)
                printer.Retract();
        }
    }
}

namespace StrategyFactory
{
    internal static class StrategyFactoryCore
    {
        /// <summary>
        /// Both extruder switching and the M300Dual model are required for the dual-head strategy;
        /// every other printer gets the single-head one.
        /// </summary>
        public static IPointRenderer CreateStrategy(PrinterController printer)
        {
            if (printer.GetPrinterProfile().Printer.GetExtruderSwitching().ToBoolean())
            {
                if (printer.GetPrinterProfile().Printer.HardwareVersion.ToPrinterModel() == PrinterModel.M300Dual)
                {
                    return new DualHeadPrinting.DualHeadStrategy(printer);
                }
                else
                    return new SingleHeadPrinting.SingleHeadStrategy(printer);
            }

            return new SingleHeadPrinting.SingleHeadStrategy(printer);
        }
    }
}
