/*
 * Turns straight segments whose endpoints lie on polygon outlines into bridge polygons. Each
 * segment endpoint that touches an outline edge becomes a vertex on that outline's ring, ordered
 * by distance along the perimeter. BuildPolygons then starts from an unvisited vertex and walks
 * the rings: it steps to a neighbouring vertex when that vertex lies roughly one spacing away in
 * Second, and otherwise crosses its own segment to the other endpoint. Each walk grows in one
 * direction, then turns and grows the other way from its start. The visited flag on each vertex is
 * the shared state, and BuildBridgePolygon clears it on vertices it drops so later walks can take
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonPaths;
using LongGeometry;
using PolygonGeometry;
using PolygonSets;

namespace PolygonBridging
{
public class BridgeBuilder
{
/// <summary>
/// Segments in the order they were added; CollectRings writes ring vertex links into them on each
/// BuildPolygons call.
/// </summary>
private readonly List<BridgeBuilder.Segment> segments;
public BridgeBuilder()
{
segments = new List<BridgeBuilder.Segment>();
}
public int SegmentCount()
{
return segments.Count;
}
public double TotalLength()
{
// Adds up DistanceTo between each segment's endpoints; zero when there are none.
return segments.Sum(p => PolygonExtensions.DistanceTo(p.GetTo(), p.GetFrom()));
}
public void AddSegment(LongPair from, LongPair to)
{
Segment l = new Segment(from, to);
segments.Add(l);
}
public PolygonSet BuildPolygons(PolygonSet outlines, long spacing)
{
if (segments.Count == 0)
{
return new PolygonSet(0);
}
// A single segment gets a fixed band instead: each endpoint is shifted 50000 down and up in
// Second, giving corners from-, from+, to+, to- in that order, and outlines and spacing are not
// used.
if (segments.Count == 1)
{
double length = 50000;
return new PolygonSet(0)
{
new Polygon2(0)
{
new LongPair(segments[0].GetFrom().First, segments[0].GetFrom().Second - length),
new LongPair(segments[0].GetFrom().First, segments[0].GetFrom().Second + length),
new LongPair(segments[0].GetTo().First, segments[0].GetTo().Second + length),
new LongPair(segments[0].GetTo().First, segments[0].GetTo().Second - length)
}
};
}
const int SCALE = 10000000;
// Tolerance is (0.01 × 10,000,000)² = 100,000² = 1e10, passed to the edge-distance test in
// CollectRings.
var CLIPPER_ERROR = 0.01 * SCALE;
CLIPPER_ERROR *= CLIPPER_ERROR;
// Rings with no matched endpoints are dropped, and rings whose first vertex is a segment start
// come first (true sorts before false when descending).
var intersectionArea = CollectRings(outlines, segments, CLIPPER_ERROR).Where(p => p.GetVertices().Any()).OrderByDescending(p => p.GetVertices().First().IsStartSide()).ToList();
// Sorting by perimeter distance makes list neighbours into outline neighbours, which NextVertex
// relies on.
intersectionArea.ForEach(p => p.SetVertices(p.GetVertices().OrderBy(po => po.GetSortKey()).ToList()));
var result = new PolygonSet(0);
// Each pass takes the first unvisited vertex of the first ring that has one and builds one polygon
// from the walk.
while (intersectionArea.Any(p => p.GetVertices().Any(pp => !pp.IsVisited())))
{
var po = intersectionArea.First(p => p.GetVertices().Any(pp => !pp.IsVisited())).GetVertices().First(p => !p.IsVisited());
var store0 = new LinkedList<PolygonVertex>();
// turn switches from appending to prepending. The first leg runs backwards along the ring for
// start-side vertices and forwards for end-side ones.
var turn = false;
var frist = !po.IsStartSide();
var dirction = frist;
while (!po.IsVisited())
{
if (turn)
{
store0.AddFirst(po);
}
else
{
store0.AddLast(po);
}
po.SetVisited(true);
po = NextVertex(po, spacing, ref dirction);
if (po.IsVisited() && !turn)
{
turn = true;
dirction = !frist;
// Restarts from the walk's first vertex in the opposite direction, so the list runs from one end
// of the bridge to the other.
po = NextVertex(store0.First(), spacing, ref dirction);
}
}
result.Add(BuildBridgePolygon(store0, spacing));
}
return result;
}
/// <summary>
/// Cuts a walk down to the part to keep, clears the visited flag on every other walk vertex, and
/// returns the kept points as a path. Points match when their squared distance is below 0.1.
/// </summary>
private Polygon2 BuildBridgePolygon(LinkedList<PolygonVertex> vertices, float spacing)
{
var bridgePolygonsList = vertices.ToList();
var correctBridgePolygon = new List<PolygonVertex>();
// Keeps the first run of vertices whose segment has both endpoints among the walk's points.
// Vertices before the run are skipped, and the loop stops at the first failing vertex after it.
for (var i = 0; i < bridgePolygonsList.Count; i++)
{
if (bridgePolygonsList.Select(p => p.Point).Any(p => PolygonExtensions.SquaredDistanceTo(bridgePolygonsList[i].GetSegment().GetEndVertex().Point, p) < 0.1))
{
if (bridgePolygonsList.Select(p => p.Point).Any(p => PolygonExtensions.SquaredDistanceTo(bridgePolygonsList[i].GetSegment().StartPoint.Point, p) < 0.1))
{
correctBridgePolygon.Add(bridgePolygonsList[i]);
continue;
}
}
if (correctBridgePolygon.Count > 0)
{
break;
}
}
// From the end of the run, the first vertex whose segment is not complete within the kept points
// appends the walk's tail. The tail starts at the last walk vertex that is that segment's opposite
// endpoint.
for (var i = correctBridgePolygon.Count - 1; i >= 0; i--)
{
var j = correctBridgePolygon[i].IsStartSide() ? correctBridgePolygon[i].GetSegment().GetEndVertex() : correctBridgePolygon[i].GetSegment().StartPoint;
if (!correctBridgePolygon.Select(p => p.Point).Any(p => PolygonExtensions.SquaredDistanceTo(correctBridgePolygon[i].GetSegment().GetEndVertex().Point, p) < 0.1) || !correctBridgePolygon.Select(p => p.Point).Any(p => PolygonExtensions.SquaredDistanceTo(correctBridgePolygon[i].GetSegment().StartPoint.Point, p) < 0.1))
{
for (var k = bridgePolygonsList.Count - 1; k >= 0; k--)
{
if ((bridgePolygonsList[k].IsStartSide() ? bridgePolygonsList[k].GetSegment().StartPoint : bridgePolygonsList[k].GetSegment().GetEndVertex()) == j)
{
correctBridgePolygon.AddRange(bridgePolygonsList.GetRange(k, bridgePolygonsList.Count - k));
break;
}
}
break;
}
}
if (correctBridgePolygon.Count == 0)
{
return new Polygon2(0);
}
var last = correctBridgePolygon.Last();
var first = correctBridgePolygon.First();
if (last.GetSegment() != first.GetSegment())
{
var firstIndex = first.GetRing().GetVertices().IndexOf(first);
var lastIndex = last.GetRing().GetVertices().IndexOf(last);
// Adjacent means one index apart in the ring, with wrap: with 8 vertices, indices 0 and 7 count.
// The Second gap must also be at most spacing + 100.
var lastDirction = (firstIndex - 1 == lastIndex || firstIndex + 1 == lastIndex || (firstIndex == 0 && lastIndex == last.GetRing().GetVertices().Count - 1) || (lastIndex == 0 && firstIndex == first.GetRing().GetVertices().Count - 1)) && Math.Abs(first.Point.Second - last.Point.Second) <= spacing + 100f;
if (first.IsStartSide() != last.IsStartSide() || !lastDirction)
{
// Drops vertices from the end until one on the first vertex's segment is reached, marking each
// unvisited for later walks.
for (var i = correctBridgePolygon.Count - 1; i >= 0; i--)
{
var p = correctBridgePolygon[i];
if (p.GetSegment() == first.GetSegment())
{
break;
}
p.SetVisited(false);
correctBridgePolygon.RemoveAt(i);
}
}
}
// Walk vertices this polygon does not use become available to later walks.
foreach (var p in bridgePolygonsList.Where(bridgePoint => !correctBridgePolygon.Contains(bridgePoint)))
{
p.SetVisited(false);
}
return PolygonExtensions.ToPath(correctBridgePolygon.Select(p => p.Point));
}
/// <summary>
/// Returns the ring neighbour in the chosen direction, skipping unvisited duplicates at the same
/// point. The neighbour is swapped for the other end of the vertex's own segment when it is
/// visited, more than 1.5·spacing away in Second, or under 0.5·spacing away while its First
/// differs. With spacing 1000, a gap of 1200 is accepted, a gap of 1600 crosses, and a gap of 300
/// with a different First crosses.
/// </summary>
private static PolygonVertex NextVertex(PolygonVertex vertex, long spacing, ref bool forward)
{
var ringVertices = vertex.GetRing().GetVertices();
var index = ringVertices.IndexOf(vertex);
var lastIndex = index - 1 < 0 ? ringVertices.Count - 1 : index - 1;
var nextIndex = index + 1 > ringVertices.Count - 1 ? 0 : index + 1;
while (ringVertices[nextIndex].Point == vertex.Point && !ringVertices[nextIndex].IsVisited())
{
nextIndex = nextIndex + 1 > ringVertices.Count - 1 ? 0 : nextIndex + 1;
}
while (ringVertices[lastIndex].Point == vertex.Point && !ringVertices[lastIndex].IsVisited())
{
lastIndex = lastIndex - 1 < 0 ? ringVertices.Count - 1 : lastIndex - 1;
}
var point = forward ? ringVertices[nextIndex] : ringVertices[lastIndex];
var dis = Math.Abs(vertex.Point.Second - point.Point.Second);
if (point.IsVisited() || dis > spacing * 1.5 || (dis < spacing * 0.5 && vertex.Point.First != point.Point.First))
{
point = vertex.IsStartSide() ? vertex.GetSegment().GetEndVertex() : vertex.GetSegment().StartPoint;
}
return point;
}
/// <summary>
/// Builds one ring per outline that has at least three points. Edges run from the last point to the
/// first, then in order. Each segment endpoint within tolerance of an edge becomes a vertex keyed
/// by the perimeter length before that edge plus its distance from the edge start.
/// </summary>
private static List<VertexRing> CollectRings(PolygonSet outlines, List<Segment> segmentList, double tolerance)
{
var result = new List<VertexRing>();
foreach (Polygon2 i in outlines)
{
var j = new VertexRing();
var k = new List<PolygonVertex>();
double length = 0;
if (i.Count >= 3)
{
var a0 = i.Last();
foreach (var poi in i)
{
var ab = new LongGeometry.Segments.Segment(a0, poi);
foreach (var abc in segmentList)
{
if (ab.DistanceToPoint(abc.GetFrom()) < tolerance)
{
// An endpoint near two edges yields two vertices, and the segment keeps the later one.
abc.StartPoint = new PolygonVertex(j, length + PolygonExtensions.DistanceTo(a0, abc.GetFrom()), abc, true, abc.GetFrom());
k.Add(abc.StartPoint);
}
if (ab.DistanceToPoint(abc.GetTo()) < tolerance)
{
abc.SetEndVertex(new PolygonVertex(j, length + PolygonExtensions.DistanceTo(a0, abc.GetTo()), abc, false, abc.GetTo()));
k.Add(abc.GetEndVertex());
}
}
a0 = poi;
length += ab.Length();
}
j.SetVertices(k);
result.Add(j);
}
}
return result;
}
/// <summary>
/// One segment endpoint placed on an outline ring; isStartSide is true for the segment's from
/// point. Visited is the only mutable state.
/// </summary>
private class PolygonVertex
{
public PolygonVertex(VertexRing ring, double sortKey, Segment segment, bool isStartSide, LongPair point)
{
this.ring = ring;
this.sortKey = sortKey;
this.segment = segment;
this.isStartSide = isStartSide;
this.point = point;
}
public bool IsVisited()
{
return visited;
}
public void SetVisited(bool value)
{
visited = value;
}
internal VertexRing GetRing()
{
return ring;
}
internal double GetSortKey()
{
return sortKey;
}
internal Segment GetSegment()
{
return segment;
}
internal bool IsStartSide()
{
return isStartSide;
}
public LongPair Point
{
get
{
return point;
}
}
private bool visited;
private readonly VertexRing ring;
private readonly double sortKey;
private readonly Segment segment;
private readonly bool isStartSide;
private readonly LongPair point;
}
/// <summary>
/// Vertices of one outline, sorted by perimeter position before walking.
/// </summary>
private class VertexRing
{
internal List<PolygonVertex> GetVertices()
{
return vertices;
}
internal void SetVertices(List<PolygonVertex> value)
{
vertices = value;
}
private List<PolygonVertex> vertices;
}
/// <summary>
/// An added segment plus the ring vertices that CollectRings links to its from and to points; a
/// link is left unset when that endpoint touches no outline.
/// </summary>
private class Segment
{
public Segment(LongPair from, LongPair to)
{
this.from = from;
this.to = to;
}
internal LongPair GetFrom()
{
return from;
}
internal PolygonVertex StartPoint
{
get
{
return startPoint;
}
set
{
startPoint = value;
}
}
internal LongPair GetTo()
{
return to;
}
internal PolygonVertex GetEndVertex()
{
return endVertex;
}
internal void SetEndVertex(PolygonVertex value)
{
endVertex = value;
}
private readonly LongPair from;
private PolygonVertex startPoint;
private readonly LongPair to;
private PolygonVertex endVertex;
}
}
}
