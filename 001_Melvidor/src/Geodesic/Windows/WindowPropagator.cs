/*
 * Finds, for the chord between two offset vertices, the nearest polygon edges on one side of it
 * within a distance limit. The constructor fixes the chord and a unit normal to it. Propagate
 * resets the two end windows and lets CollectWindows scan every edge of every closed polyline,
 * then takes square roots of the stored distances. CollectWindows keeps the nearest qualifying
 * edge seen from each chord end and adds projections of edge endpoints onto the chord to
 * PendingWindows. ClampToLimit then caps each end window.
 */
using VertexModel;
using Geometry.Vectors;
using Geometry.SegmentHits;
using Geometry.Segments;
using PathOffset;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Geodesic.Windows {
class WindowPropagator {

public readonly OffsetVertex Source;
public readonly OffsetVertex Target;

public readonly Vector2D Direction;

public readonly Segment Chord;
public SegmentHitResult LeftWindow;
public List<SegmentHitResult> PendingWindows = new List<SegmentHitResult>();
public SegmentHitResult RightWindow;

public WindowPropagator(OffsetVertex a, OffsetVertex b) {
Source = a;
Target = b;
Chord = new Segment(Source.Point, Target.Point);

double x = Target.Point.X - Source.Point.X;
double y = Target.Point.Y - Source.Point.Y;
double d = 1 / Math.Sqrt(x * x + y * y);
x *= d;
y *= d;
// Rotating the unit chord (x, y) to (y, -x) gives its clockwise normal; for a chord from (0,0) to
// (3,4), x=0.6, y=0.8 and Direction is (0.8, -0.6).
Direction = new Vector2D(y, -x);
}

public void Propagate(List<List<Vector2D>> a, double b) {
// The limit is squared because CollectWindows compares it with values that are square-rooted only
// at the end.
var c = b * b;
LeftWindow = new SegmentHitResult();
RightWindow = new SegmentHitResult();
CollectWindows(a, c);
LeftWindow.Distance = Math.Sqrt(LeftWindow.Distance);
RightWindow.Distance = Math.Sqrt(RightWindow.Distance);
foreach (var f in PendingWindows) {
f.Distance = Math.Sqrt(f.Distance);
}
}

void CollectWindows(List<List<Vector2D>> a, double b) {
// Edges count only within 30 degrees, since cos(π/6) ≈ 0.866; d and e hold the best left and right
// distances so far, starting at the limit and only shrinking.
var c = Math.Cos(Math.PI / 6);
var d = b;
var e = b;
bool f = false;
double g = Source.Point.DistanceSquared(Target.Point);
foreach (var i in a.SelectMany(path => path.Select((p, j) => new Segment(path[j], path[PolygonOffsetter.NextIndex(j, path.Count)])))) {
var m0 = i.Start - Source.Point;
var j = m0.Normalize();
m0 = i.End - Source.Point;
var k = m0.Normalize();
// Skips edges whose endpoints both lie behind the normal side, with a small tolerance.
if (j.Dot(Direction) < -0.01 && k.Dot(Direction) < -0.01) {
continue;
}
var l = Direction.Perpendicular(true);
if (!(i.Normal.Dot(l) > c)) {
continue;
}
double m = i.DistanceTo(Source.Point, out Vector2D n);
double o = i.DistanceTo(Target.Point, out Vector2D p);
// A chord end lying on the edge counts as facing it; otherwise the direction to its nearest point
// must be within 30 degrees of Direction.
bool dc = true;
if (!(m < 0.0001)) {
m0 = n - Source.Point;
m0 = m0.Normalize();
dc = m0.Dot(Direction) > c;
}
bool di = true;
if (!(o < 0.0001)) {
m0 = p - Target.Point;
m0 = m0.Normalize();
di = m0.Dot(Direction) > c;
}
bool q = di;
double r = Chord.DistanceTo(i.Start, out Vector2D s);
double t = Chord.DistanceTo(i.End, out Vector2D u);
double v = s.DistanceSquared(Source.Point);
double w = u.DistanceSquared(Target.Point);
bool x = false;
bool y = false;
bool z = false;
bool @as = false;
if (dc && m < d + 0.0001) {
f = false;
LeftWindow = new SegmentHitResult() {
Point = Source.Point,
NearestPoint = n,
Distance = m,
Source = i
};
// v < g means the start's projection lands before the target end of the chord, so it becomes a
// pending window; otherwise x notes it falls past the chord.
if (v < g - 0.0001) {
y = true;
PendingWindows.Add(new SegmentHitResult() {
Point = s,
NearestPoint = i.Start,
Distance = r,
IsHit = false,
Source = i
});
} else {
x = true;
}
d = m;
}
if (q && o < e + 0.0001) {
f = false;
RightWindow = new SegmentHitResult() {
Point = Target.Point,
NearestPoint = p,
Distance = o,
Source = i
};
if (w < g - 0.0001) {
@as = true;
PendingWindows.Add(new SegmentHitResult() {
Point = u,
NearestPoint = i.End,
Distance = t,
IsHit = true,
Source = i
});
} else {
z = true;
}
e = o;
}
// When both ends project past the chord, the pending-window step is skipped, and a left distance
// near zero ends the scan.
if (x && z) {
f = true;
if (LeftWindow.Distance < 0.0001) {
break;
}
}
if (f) {
continue;
}
double fp = Math.Min(r, t);
double bb = Math.Max(LeftWindow.Distance, RightWindow.Distance);
// Edges no nearer to the chord than the farther end window add nothing more.
if (fp >= bb) {
continue;
}
// Adds endpoint projections not yet added that fall inside the chord and within the limit; IsHit
// is true for end-based entries, false for start-based ones.
if (!@as && w > 0.0001 && w < g - 0.0001 && t < b) {
PendingWindows.Add(new SegmentHitResult() {
Point = u,
NearestPoint = i.End,
Distance = t,
IsHit = true,
Source = i
});
}
if (!y && v > 0.0001 && v < g - 0.0001 && r < b) {
PendingWindows.Add(new SegmentHitResult() {
Point = s,
NearestPoint = i.Start,
Distance = r,
IsHit = false,
Source = i
});
}
}
ClampToLimit(LeftWindow, b);
ClampToLimit(RightWindow, b);
}

void ClampToLimit(SegmentHitResult a, double b) {
// A distance at the limit is set exactly to it and drops its nearest point.
if (a.Distance > b - 0.0001) {
a.Distance = b;
a.NearestPoint = null;
return;
}
// For an edge nearly parallel to the chord, the projection of Point onto the edge's line replaces
// the distance when shorter.
if (a.Source.Normal.Dot(Direction.Perpendicular(true)) >= 0.99) {
double c = a.Point.ProjectOntoLine(a.Source.Line, out Vector2D d);
if (a.Distance > c) {
a.Distance = c;
a.NearestPoint = d;
}
}
}
}
}
