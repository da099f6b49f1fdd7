/*
 * Holds small helper objects for ContourPrinter that LINQ queries, List methods and parallel loops
 * call in place of inline lambdas. DelegateCache converts print objects, islands, infill segments
 * and slice layers into LayerStack nodes. It also filters items by validity, status or emptiness
 * and sums lengths and perimeters. Several of its methods store their delegate in a static field
 * on first use, and later calls reuse it. Each remaining class carries one or two set-up values,
 * such as a point, a type set or two layer lists, and exposes a method that measures squared
 * distance, tests a polygon or matches layers.
 */
using PrintMaterialEstimation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using InfillSegmentGroups;
using Devices.Controls;
using PolygonPaths;
using Geometry.Polygons;
using LongGeometry;
using PolygonGeometry;
using Printing.Enums;
using PolygonSets;
using Slicer.Toolpath;
using Slicing.Layers;
using PrintObject = Printing.Contours.PrintObject;

namespace ContourPlanning;

public partial class ContourPrinter : IDeviceControls {
    private sealed partial class DelegateCache {
        /// <summary>
        /// The one instance whose methods the cached delegates below are made from.
        /// </summary>
        internal static readonly DelegateCache Instance = new DelegateCache();

        /// <summary>
        /// Each of these stays null until the first method that uses it runs, which assigns it with
        /// ??= and reuses it afterwards; every one is built from a method of Instance.
        /// </summary>
        internal static Func<PrintObject, bool> HasPathElements;
        internal static Func<PrintObject, bool> HasPathElementsAlt;
        internal static Func<PrintObject, LayerStack> ToPathNodeSelector;
        internal static Func<PrintObject, LayerStack> ToInvalidPathNodeSelector;
        internal static Func<ValuedSegment, double> MeasureValue;
        internal static Func<PathSegment, double> FeatureSpeed;
        internal static Predicate<PrintObject> IsSeamPointAlt;
        internal static Predicate<PrintObject> IsSeamPointOther;

        /// <summary>
        /// Exact negation of IsBottomType: Base and Bottom count as bottom, every other Mode value
        /// does not.
        /// </summary>
        internal bool IsNotBottomType(Island fp) {
            return fp.Mode != Island.SupportKind.Base && !(fp.Mode == Island.SupportKind.Bottom);
        }

        internal bool IsBottomType(Island fp) {
            return fp.Mode == Island.SupportKind.Base || fp.Mode == Island.SupportKind.Bottom;
        }

        /// <summary>
        /// Infill becomes a FlaggedComponent with Status Rest and IsEnabled false, and the
        /// segment's Visited flag is carried in IsEnabled2, which IsSeamWithoutFlag reads later.
        /// Cast&lt;PathSegment&gt; throws during ToList if any segment is not a PathSegment.
        /// </summary>
        internal FlaggedComponent ToSegmentGroup(SliceLayer.InfillPaths.InfillSegment h) {
            return new FlaggedComponent {
                Layers = h.Segments.Cast<PathSegment>().ToList(),
                IsEnabled = false,
                Status = LayerStack.ContourGroupKind.Rest,
                IsEnabled2 = h.Visited
            };
        }

        /// <summary>
        /// ToPathNode and ToClosedPathNode differ only in IsEnabled (false here, true there); the
        /// open and closed predicates below split Normal nodes on that flag.
        /// </summary>
        internal LayerStack ToPathNode(PrintObject h) {
            return new LayerStack {
                Layers = h.GetParts(),
                IsEnabled = false,
                Status = LayerStack.ContourGroupKind.Normal,
                Origin = h.GetPosition(),
                Size = h.GetOffset()
            };
        }

        internal LayerStack ToClosedPathNode(PrintObject h) {
            return new LayerStack {
                Layers = h.GetParts(),
                IsEnabled = true,
                Status = LayerStack.ContourGroupKind.Normal,
                Origin = h.GetPosition(),
                Size = h.GetOffset()
            };
        }

        /// <summary>
        /// Keeps objects whose IsValid is true; WhereInvalid keeps the rest, so the two split a
        /// list with no object in both.
        /// </summary>
        internal IEnumerable<PrintObject> WhereValid(List<PrintObject> p) {
            return p.Where(HasPathElements ??= new Func<PrintObject, bool>(Instance.IsValid));
        }

        internal bool IsValid(PrintObject pp) {
            return pp.IsValid();
        }

        internal List<LayerStack> SelectPathNodes(IEnumerable<PrintObject> ics) {
            return ics.Select(ToPathNodeSelector ??= new Func<PrintObject, LayerStack>(Instance.ToCheckedPathNode)).ToList();
        }

        /// <summary>
        /// IsEnabled mirrors validity and Status is Inset, unlike the Normal nodes above. Example:
        /// an object whose IsValid returns false yields an Inset node with IsEnabled false.
        /// </summary>
        internal LayerStack ToCheckedPathNode(PrintObject ic) {
            return new LayerStack {
                Layers = ic.GetParts(),
                IsEnabled = ic.IsValid(),
                Status = LayerStack.ContourGroupKind.Inset,
                Origin = ic.GetPosition(),
                Size = ic.GetOffset()
            };
        }

        internal IEnumerable<PrintObject> WhereInvalid(List<PrintObject> p) {
            return p.Where(HasPathElementsAlt ??= new Func<PrintObject, bool>(Instance.IsInvalid));
        }

        internal bool IsInvalid(PrintObject pp) {
            return !pp.IsValid();
        }

        internal List<LayerStack> SelectInvalidPathNodes(IEnumerable<PrintObject> ics) {
            return ics.Select(ToInvalidPathNodeSelector ??= new Func<PrintObject, LayerStack>(Instance.ToInvalidPathNode)).ToList();
        }

        /// <summary>
        /// Same body as ToCheckedPathNode; when fed the output of WhereInvalid, every node gets
        /// IsEnabled false because its source object failed IsValid.
        /// </summary>
        internal LayerStack ToInvalidPathNode(PrintObject ic) {
            return new LayerStack {
                Layers = ic.GetParts(),
                IsEnabled = ic.IsValid(),
                Status = LayerStack.ContourGroupKind.Inset,
                Origin = ic.GetPosition(),
                Size = ic.GetOffset()
            };
        }

        /// <summary>
        /// The open and closed tests split non-Rest nodes by IsEnabled, and the Path and Segment
        /// versions are identical. Example: IsEnabled true with Status Normal passes both open
        /// tests and fails both closed ones, while any Rest node fails all four.
        /// </summary>
        internal bool IsOpenNonSeamPath(LayerStack p) {
            return p.IsEnabled && !(p.Status == LayerStack.ContourGroupKind.Rest);
        }

        internal bool IsOpenNonSeamSegment(LayerStack p) {
            return p.IsEnabled && !(p.Status == LayerStack.ContourGroupKind.Rest);
        }

        internal bool IsClosedNonSeamPath(LayerStack p) {
            return !p.IsEnabled && !(p.Status == LayerStack.ContourGroupKind.Rest);
        }

        internal bool IsClosedNonSeamSegment(LayerStack p) {
            return !p.IsEnabled && !(p.Status == LayerStack.ContourGroupKind.Rest);
        }

        /// <summary>
        /// Rest marks seam groups; IsSeamPath and IsSeamRegion test the same condition.
        /// </summary>
        internal bool IsSeamPath(LayerStack p) {
            return p.Status == LayerStack.ContourGroupKind.Rest;
        }

        internal bool HasAnyPaths(List<LayerStack> c) {
            return c.Any();
        }

        internal bool IsSeamRegion(LayerStack p) {
            return p.Status == LayerStack.ContourGroupKind.Rest;
        }

        /// <summary>
        /// Compares squared length, so no square root is taken; a threshold near 1e-4 means lengths
        /// below about 0.01 units count as negligible.
        /// </summary>
        internal bool IsNegligibleLength(PathSegment s) {
            return s.LengthSquared() < 9.9999997473787516E-05;
        }

        internal PathSegment CloneSegment(PathSegment p) {
            return (PathSegment)p.Clone();
        }

        /// <summary>
        /// The &amp;&amp; short-circuit runs the cast to FlaggedComponent only for Rest nodes,
        /// which ToSegmentGroup builds as FlaggedComponent; a Rest node of another type would throw
        /// InvalidCastException. True for seam groups whose infill was not visited.
        /// </summary>
        internal bool IsSeamWithoutFlag(LayerStack p) {
            return p.Status == LayerStack.ContourGroupKind.Rest && !((FlaggedComponent)(object)p).IsEnabled2;
        }

        /// <summary>
        /// Reverses the segment in place and returns nothing, so callers see the change on the same
        /// object.
        /// </summary>
        internal void NormalizeSegment(PathSegment p) {
            p.Reverse();
        }

        internal bool HasFeatureType(Island p) {
            return p != null;
        }

        internal bool HasPolygon(Polygon2 p) {
            return p != null;
        }

        /// <summary>
        /// GetPolygon and GetOuterPolygon both return GetKind, which can be null, as HasPolygonSet
        /// checks.
        /// </summary>
        internal Polygon2 GetPolygon(PrintObject p) {
            return p.GetKind();
        }

        internal bool HasPolygonSet(PrintObject h) {
            return h.GetKind() != null;
        }

        internal Polygon2 GetOuterPolygon(PrintObject p) {
            return p.GetKind();
        }

        /// <summary>
        /// The measure returned is the polygon's open perimeter.
        /// </summary>
        internal double PolygonArea(Polygon2 p) {
            return p.OpenPerimeter();
        }

        /// <summary>
        /// Returns the same set typed as a Polygon2 sequence, so LINQ can use it without building a
        /// new collection.
        /// </summary>
        internal IEnumerable<Polygon2> AsPolygonSequence(PolygonSet p) {
            return p;
        }

        internal bool HasPolygonValue(Polygon2 h) {
            return h != null;
        }

        internal PolygonSet GetSeamPolygons(SliceLayer c) {
            return c.GetOuterClipPaths();
        }

        internal SliceLayer Identity(SliceLayer c) {
            return c;
        }

        /// <summary>
        /// All four emptiness tests are the same negation of IsEmpty; IsOpenLayer and IsOpenRing
        /// back the seam lookups in ForwardSeamState and BackwardSeamState.
        /// </summary>
        internal bool IsOpenSeam(PrintObject p) {
            return !p.IsEmpty();
        }

        internal bool IsOpenLayer(PrintObject p) {
            return !p.IsEmpty();
        }

        internal bool IsOpenPath(PrintObject p) {
            return !p.IsEmpty();
        }

        internal bool IsOpenRing(PrintObject p) {
            return !p.IsEmpty();
        }

        /// <summary>
        /// Unlike PolygonAreaOrZero, no null check precedes OpenPerimeter here or in
        /// PolygonAreaOfRing.
        /// </summary>
        internal double PolygonAreaOfPath(PrintObject p) {
            return p.GetKind().OpenPerimeter();
        }

        internal double PolygonAreaOfRing(PrintObject p) {
            return p.GetKind().OpenPerimeter();
        }

        /// <summary>
        /// Sums the lengths of the infill segment's pieces through the cached MeasureValue
        /// delegate; an empty list sums to 0.
        /// </summary>
        internal double TotalSegmentLength(SliceLayer.InfillPaths.InfillSegment segments) {
            return segments.Segments.Sum(MeasureValue ??= new Func<ValuedSegment, double>(Instance.SegmentLength2));
        }

        internal double SegmentLength2(ValuedSegment segment) {
            return segment.Length();
        }

        internal IEnumerable<PrintObject> AsPathList(List<PrintObject> p) {
            return p;
        }

        /// <summary>
        /// A missing polygon counts as 0.0, so sums over many objects still include objects that
        /// have none.
        /// </summary>
        internal double PolygonAreaOrZero(PrintObject ic) {
            Polygon2 polygon = ic.GetKind();
            if (polygon == null) {
                return 0.0;
            }
            return polygon.OpenPerimeter();
        }

        /// <summary>
        /// Sums segment lengths through the cached FeatureSpeed delegate; an empty list gives 0.
        /// </summary>
        internal double TotalLength(List<PathSegment> s) {
            return s.Sum(FeatureSpeed ??= new Func<PathSegment, double>(Instance.SegmentLengthOf));
        }

        internal double SegmentLengthOf(PathSegment ss) {
            return ss.Length();
        }
    }

    private sealed class PrintClosure {
        public ContourType? printingArea;

        public Action<PathSegment> PrintSegmentAction;

        /// <summary>
        /// printingArea must be set before this runs, because .Value on an empty nullable throws
        /// InvalidOperationException. The action is created on the first call and reused
        /// afterwards.
        /// </summary>
        internal void PrintAll(List<PathSegment> snake) {
            snake.ForEach(PrintSegmentAction ??= new Action<PathSegment>(PrintSegment));
        }

        internal void PrintSegment(PathSegment s) {
            s.SetTool(printingArea.Value);
        }
    }

    private sealed class StartPointDistance {
        public LongPair startPoint;

        /// <summary>
        /// Squared distances keep the same order as true distances, so this and the similar classes
        /// below can rank points by nearness without square roots.
        /// </summary>
        internal double DistanceFromStart(LongPair p) {
            return p.SquaredDistanceTo(startPoint);
        }
    }

    private sealed class PointDistance {
        public LongPair point;

        public Func<LongPair, double> DistanceFunc;

        internal double DistanceFromPoint(LongPair p) {
            return p.SquaredDistanceTo(point);
        }
    }

    private sealed class PointWrapper {
        public LongPair Target;

        internal double DistanceToTarget(LongPair p) {
            return p.SquaredDistanceTo(Target);
        }
    }

    private sealed class ContainsContext {
        public ContourPrinter Owner;

        public LongPair Start;

        public LongPair End;

        /// <summary>
        /// Lets a list of polygons be filtered by whether Owner.SegmentTouchesPolygon accepts the
        /// segment from Start to End; all three fields must be set first.
        /// </summary>
        internal bool IsInsidePolygon(Polygon2 polygon) {
            return Owner.SegmentTouchesPolygon(Start, End, polygon);
        }
    }

    private sealed class TypeFilter {
        public ICollection<Island.SupportKind> types;

        /// <summary>
        /// Keeps islands whose Mode is in types; an empty collection rejects every island, and a
        /// null one throws.
        /// </summary>
        internal bool IsAllowedType(Island fp) {
            return types.Contains(fp.Mode);
        }
    }

    private sealed class LayerMatchContext {
        public List<SliceLayer> previousLayer;

        public List<SliceLayer> currentLayer;

        public int[] indexes;

        public PolygonGeometry.PolygonExtensions.PolygonSetComparer comparer;

        public List<PolygonSet> currentPolygons;

        /// <summary>
        /// Shaped as a Parallel.For body in which iteration i writes only indexes[i]. The slot
        /// starts at -1 and takes the first j whose current polygon set the comparer finds equal to
        /// previous layer i's outer clip paths. If none matches, it stays -1 and Stop is called, so
        /// the loop starts no further iterations.
        /// </summary>
        internal void FindMatchingIndex(int i, ParallelLoopState state) {
            indexes[i] = -1;
            for (int j = 0; j < previousLayer.Count; j++) {
                if (comparer.Equals(currentPolygons[j], previousLayer[i].GetOuterClipPaths())) {
                    indexes[i] = j;
                    break;
                }
            }
            if (indexes[i] == -1) {
                state.Stop();
            }
        }

        /// <summary>
        /// Maps previous layer i to its matched current layer; an index left at -1 is out of range,
        /// so this is meant for use after every match succeeded.
        /// </summary>
        internal SliceLayer GetMatchedLayer(int i) {
            return currentLayer[indexes[i]];
        }
    }

    private sealed class PlannerContext {
        public LongPair startPoint;

        public ContourPrinter Owner;

        /// <summary>
        /// A layer counts as unvisited while Owner.Layers does not yet contain it.
        /// </summary>
        internal bool IsUnvisited(SliceLayer zp) {
            return !Owner.Layers.Contains(zp);
        }
    }

    private sealed class ClosestDistance {
        public SliceLayer closest;

        public PlannerContext Context;

        internal double DistanceToClosest(SliceLayer zp) {
            // With no closest layer yet, distance is measured from the planner start point.
            // Example: closest null, startPoint (0,0) and layer start (3,4) give 25.
            LongPair obj = closest?.GetStartPoint() ?? Context.startPoint;
            return zp.GetStartPoint().SquaredDistanceTo(obj);
        }
    }

    private sealed class ConcurrentIntersectionState {
        public PolygonSet previousCP;

        public ConcurrentBag<SliceLayer> intersectingConcurrent;

        public PlannerContext Context;

        /// <summary>
        /// Skips layers already in Owner.Layers, then adds the layer when the even-odd union of
        /// previousCP with its outer clip paths is non-empty; ConcurrentBag accepts adds from
        /// several threads at once.
        /// </summary>
        internal void CollectIntersecting(SliceLayer current) {
            if (!Context.Owner.Layers.Contains(current)) {
                PolygonSet currentPaths = current.GetOuterClipPaths();
                if (previousCP.Union(currentPaths, Clipper2Lib.FillRule.EvenOdd).Any()) {
                    intersectingConcurrent.Add(current);
                }
            }
        }
    }

    private sealed class ForwardSeamState {
        public LongPair previousLayerOuterSeamPoint;

        internal double DistanceToOuterSeam(SliceLayer zp) {
            // Uses the index of the first non-empty outer contour to pick the matching seam point,
            // then returns its squared distance to the previous layer's outer seam. This expects
            // at least one non-empty outer contour, since FindIndex returns -1 otherwise.
            return zp.GetSeamPoints()[zp.GetOuterContours().FindIndex(DelegateCache.IsSeamPointAlt ??= new Predicate<PrintObject>(DelegateCache.Instance.IsOpenLayer))].SquaredDistanceTo(previousLayerOuterSeamPoint);
        }
    }

    private sealed class BackwardSeamState {
        public LongPair previousLayerOuterSeamPoint;

        internal double DistanceToOuterSeamAt(SliceLayer zp) {
            // Same lookup as ForwardSeamState, made through the separately cached IsSeamPointOther
            // delegate.
            return zp.GetSeamPoints()[zp.GetOuterContours().FindIndex(DelegateCache.IsSeamPointOther ??= new Predicate<PrintObject>(DelegateCache.Instance.IsOpenRing))].SquaredDistanceTo(previousLayerOuterSeamPoint);
        }
    }

    private sealed class ClosestLastPointDistance {
        public LongPair closestLastPoint;

        internal double DistanceToClosestLast(SliceLayer zp) {
            // Ranks layers by the squared distance from their start point to closestLastPoint.
            return zp.GetStartPoint().SquaredDistanceTo(closestLastPoint);
        }
    }
}
