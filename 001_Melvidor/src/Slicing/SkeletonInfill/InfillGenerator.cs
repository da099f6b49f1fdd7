/*
 * Turns filled polygon sets into continuous infill toolpaths. Fill cleans and splits the input
 * outlines, unions each group, and builds a corner-point graph on a grid of the current spacing.
 * GenerateSnakes then repeatedly walks the heaviest unprocessed edges into snakes and closes each
 * one against the outline. ConvertToSegments turns those snakes into valued segments. The walk
 * depends on shared mutable flags on points and edges (IsProcessed, IsHidden, IsPinned, IsLocked):
 * each step marks what it has used, so the order of calls matters. The static bridge helpers
 * separately split a valued segment into feed-scaled toolpath segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NestingFill;
using PolygonSets;
using App.Models;
using Toolpath.Segments;
using Geometry.WeightedSegments;
using Melvidor.Data;
using LongGeometry;
using Timeline;
using Printing.Enums;
using Printing.Plates;
using Geometry.Vectors;

namespace Slicing.SkeletonInfill
{
	/// <summary>
	/// Generates continuous snake-shaped infill paths for filled polygons
	/// </summary>
	public class InfillGenerator : INestingFiller
	{
		/// <summary>
		/// Signature of the Error event, which OnError raises.
		/// </summary>
		public delegate void ErrorEventHandler(Exception exception);

		/// <summary>
		/// Grid spacing that Fill passes to a new PolygonBuilder for each polygon group.
		/// </summary>
		public double GetSpacing()
		{
			return spacing;
		}

		public void SetSpacing(double value)
		{
			spacing = value;
		}

		/// <summary>
		/// Distance budget used to close snakes: FindClosingPoint compares edge weights with it,
		/// and FindStartNode and FindReachablePoints stop walking once it is used up.
		/// </summary>
		public double GetLineWidth()
		{
			return lineWidth;
		}

		public void SetLineWidth(double value)
		{
			lineWidth = value;
		}

		public event ErrorEventHandler Error;

		/// <summary>
		/// Paths whose length is not strictly greater than this are dropped at the end of
		/// GenerateSnakes.
		/// </summary>
		protected readonly double minimumSnakeLength;

		/// <summary>
		/// Tool assigned by Fill to every segment it produces.
		/// </summary>
		private readonly ContourType contourType;

		private double spacing;

		private double lineWidth;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="minimumSnakeLength">Minimal length of a generated snake</param>
		/// <param name="spacing">Spacing of the grid, also used as line width</param>
		/// <param name="contourType">Contour type assigned to generated segments</param>
		public InfillGenerator(double minimumSnakeLength, double spacing, ContourType contourType)
		{
			this.minimumSnakeLength = minimumSnakeLength;
			this.contourType = contourType;
			// One value sets both the grid spacing and the line width; either can be changed later
			// through its setter.
			SetSpacing(spacing);
			SetLineWidth(spacing);
		}

		/// <summary>
		/// Generates paths for given layer
		/// </summary>
		/// <param name="filledPolygons">Polygons which have to be filled</param>
		/// <returns>Calculated paths</returns>
		public List<List<PathSegment>> Fill(PolygonSet filledPolygons, double angle)
		{
			// Each prepared polygon set becomes one group of rings in double coordinates; groups
			// whose union is empty are already skipped.
			var polygonGroups = SelectPolygonGroups(PrepareSnakePolygons(filledPolygons));
			var result = new List<List<PathSegment>>();

			foreach (var polygons in polygonGroups)
			{
				// A fresh graph is built per group, so processed, hidden and pinned flags never
				// leak from one group into the next.
				var cornerPoints = new PolygonBuilder(GetSpacing()).Build(polygons);

				var pathsList = GenerateSnakes(cornerPoints, polygons, minimumSnakeLength);
				var toolpaths = ConvertToSegments(pathsList, contourType);

				// The snakes of every group are appended to one flat result list, with each
				// ValuedSegment cast to its PathSegment base type.
				result.AddRange(toolpaths.Select(x => x.Cast<PathSegment>().ToList()).ToList());
			}

			return result;
		}

		/// <summary>
		/// Generates snakes which can be converted to toolpaths
		/// </summary>
		/// <param name="cornerPoints">Grid corners</param>
		/// <param name="polygon">Outlines of the filled area</param>
		/// <param name="minSnakeLength">Minimal length of snake</param>
		/// <returns>List of snakes</returns>
		protected List<List<TimedPoint>> GenerateSnakes(ItemBatch cornerPoints, List<List<Vector2D>> polygon, double minSnakeLength)
		{
			// The graph flags are shared state: snakes must be built and closed in this order,
			// because CloseLoop hides, processes and pins points that later BuildSnake calls and
			// AddBoundaryPaths then skip.
			var paths = new List<List<TimedPoint>>();
			var snake = BuildSnake(cornerPoints);

			// BuildSnake marks every edge it walks as processed, so each pass finds fewer edges; an
			// empty result means no unprocessed edge is left.
			while (snake.Any())
			{
				CloseLoop(snake, polygon);
				paths.Add(snake);

				snake = BuildSnake(cornerPoints);
			}

			// Runs after all snakes exist, so only corner points the snakes left unhidden and
			// unpinned turn into extra paths.
			AddBoundaryPaths(cornerPoints, polygon, paths);
			// A single-point path, or one exactly as long as the minimum, fails the strict length
			// test and is removed.
			paths.RemoveAll(p => !IsLongerThan(p, minSnakeLength));
			return paths;
		}

		protected virtual void AddBoundaryPaths(
			ItemBatch cornerPoints,
			List<List<Vector2D>> polygon,
			List<List<TimedPoint>> paths
		)
		{
			// Each qualifying corner point becomes a one-point path, which CloseLoop then extends
			// at both ends toward the outline.
			paths.AddRange(
				cornerPoints.Requests
					.Where(v => v.Time > 0.0001 && !v.IsHidden && !v.IsPinned)
					.Select(v =>
					{
						var path = new List<TimedPoint> { v };
						CloseLoop(path, polygon);
						return path;
					})
			);
		}

		/// <summary>
		/// Marks every graph point reachable from the given points by an edge walk shorter than the
		/// distance as pinned. Pinned points are later skipped by AddBoundaryPaths.
		/// </summary>
		private void PinPointsWithin(double distance, List<TimedPoint> points)
		{
			// Seeding the visited set with the path's own points keeps them from being pinned.
			var visitedPoints = new HashSet<TimedPoint>(points);
			var pointsToVisit = new Stack<Tuple<double, TimedPoint>>();

			points.ForEach(p => InfillGenerator.VisitNeighbours(distance, new Tuple<double, TimedPoint>(0d, p), pointsToVisit, visitedPoints));

			while (pointsToVisit.Any())
			{
				var tuple = pointsToVisit.Pop();

				VisitNeighbours(distance, tuple, pointsToVisit, visitedPoints);
			}
		}

		/// <summary>
		/// Pushes each not-yet-visited neighbour of the current point whose accumulated edge
		/// distance stays below the limit, and pins it on the way.
		/// </summary>
		private static void VisitNeighbours(
			double distance,
			Tuple<double, TimedPoint> current,
			Stack<Tuple<double, TimedPoint>> pointsToVisit,
			HashSet<TimedPoint> visitedPoints
		)
		{
			var edges = current.Item2.Entries;

			if (edges == null)
			{
				return;
			}

			foreach (var edge in edges)
			{
				// An edge can list the current point at either end, so the neighbour is whichever
				// end is not the current point.
				var neighbour = ReferenceEquals(current.Item2, edge.StartPoint) ?
					        edge.EndPoint :
					        edge.StartPoint;
				var reached = current.Item2.Point.DistanceTo(neighbour.Point) + current.Item1;

				if (!(reached < distance) || visitedPoints.Contains(neighbour))
				{
					continue;
				}

				neighbour.IsPinned = true;
				pointsToVisit.Push(new Tuple<double, TimedPoint>(reached, neighbour));
				visitedPoints.Add(neighbour);
			}
		}

		protected void CloseLoop(List<TimedPoint> snake, List<List<Vector2D>> polygon)
		{
			// Open snakes and single points are extended. A snake whose first and last entries are
			// the same object already forms a loop and is only pinned.
			if (!ReferenceEquals(snake.First(), snake.Last()) || snake.Count == 1)
			{
				var node = FindClosingPoint(snake, out var removedCount, polygon);
				snake.RemoveRange(0, removedCount);

				if (node != null)
				{
					snake.Insert(0, node);
				}

				// Reversing lets the same head-based search extend the far end. The second reverse
				// restores the order before the closing node is appended.
				snake.Reverse();
				node = FindClosingPoint(snake, out removedCount, polygon);
				snake.RemoveRange(0, removedCount);
				snake.Reverse();

				if (node != null)
				{
					snake.Add(node);
				}
			}

			// Graph points within 0.05 of the snake along edges are pinned, so they do not produce
			// boundary paths of their own.
			PinPointsWithin(0.05, snake);
		}

		/// <summary>
		/// Stops summing as soon as the total exceeds the limit. Example: three points at x=0,1,2
		/// with limit 2 total exactly 2, which is not longer, so the result is false.
		/// </summary>
		private bool IsLongerThan(List<TimedPoint> path, double length)
		{
			if (path.Count < 2)
			{
				return false;
			}

			var total = 0d;
			var previous = path.First().Point;

			foreach (var point in path.Skip(1))
			{
				total += point.Point.DistanceTo(previous);

				if (total > length)
				{
					return true;
				}

				previous = point.Point;
			}

			return false;
		}

		/// <summary>
		/// Generates a snake starting from the longest unprocessed edge
		/// </summary>
		/// <param name="cornerPoints">Grid corners</param>
		/// <returns>New snake</returns>
		private List<TimedPoint> BuildSnake(ItemBatch cornerPoints)
		{
			// The walk starts from the heaviest unprocessed edge whose two ends both have Time
			// above 0.0001. If none is left, the loop below never runs and an empty snake is
			// returned, which ends GenerateSnakes.
			var forward = true;
			var edge = cornerPoints.GetSegments()
				.Where(x => !x.IsProcessed)
				.ToList()
				.Where(x => x.StartPoint.Time > 0.0001 && x.EndPoint.Time > 0.0001)
				.OrderByDescending(x => x.Weight)
				.FirstOrDefault();
			var snake = new List<TimedPoint>();
			var startTrim = 0d;
			var endTrim = 0d;

			while (edge != null)
			{
				if (forward)
				{
					// Starting on a point that an earlier snake already hid records that point's
					// Time as the length to cut from the snake's start.
					if (edge.StartPoint.IsHidden)
					{
						startTrim = edge.StartPoint.Time;
					}

					snake.Add(edge.StartPoint);
				}

				while (edge != null)
				{
					edge.IsProcessed = true;
					edge.Next.IsProcessed = true;
					edge.StartPoint.IsHidden = true;

					// Reaching an already hidden point ends this direction of the walk. If it sits
					// at the snake's first position, the snake is a closed loop and the backward
					// pass is skipped.
					if (edge.EndPoint.IsHidden)
					{
						if (snake.Count > 1 && edge.EndPoint.Point == snake[0].Point)
						{
							snake.Add(edge.EndPoint);
							forward = false;
							break;
						}

						// Otherwise the hidden point's Time becomes the length to cut from this
						// end.
						endTrim = edge.EndPoint.Time;
						snake.Add(edge.EndPoint);
						break;
					}

					snake.Add(edge.EndPoint);
					edge.EndPoint.IsHidden = true;
					// The walk continues along the first unprocessed edge of the new point whose
					// end has Time above 0.0001. If there is none, the inner loop ends.
					edge = edge.EndPoint.Entries.FirstOrDefault(x => x.EndPoint.Time > 0.0001 && !x.IsProcessed);
				}

				if (!forward || !snake.Any())
				{
					break;
				}

				forward = false;

				// TrimStart and TrimEnd reduce the trims by what they could not cut. Swapping them
				// before the reversal keeps any leftover tied to the same physical end.
				TrimStart(snake, ref startTrim);
				TrimEnd(snake, ref endTrim);

				(startTrim, endTrim) = (endTrim, startTrim);

				// After reversing, the original start point is last, and the backward pass grows
				// the snake from there without adding it again.
				snake.Reverse();
				edge = snake.Last().Entries?.Where(x => x.EndPoint.Time > 0.0001).FirstOrDefault(x => !x.IsProcessed);
			}

			TrimStart(snake, ref startTrim);
			TrimEnd(snake, ref endTrim);

			return snake;
		}

		/// <summary>
		/// Cuts the given length off the front, inserting an interpolated point where the cut
		/// falls. Example: points x=0,1,3 and length 1.5: the first segment adds 1, and the second
		/// brings the total to 3, so the ratio is (1.5-3+2)/2=0.25. The cut is inserted at index 2,
		/// points 0 and 1 are removed, and the length becomes 0.
		/// </summary>
		private static void TrimStart(List<TimedPoint> points, ref double length)
		{
			if (length <= 0.0 || points.Count <= 1)
			{
				return;
			}

			var total = 0.0;
			var index = 0;

			while (total <= length && index < points.Count - 1)
			{
				var current = points[index++];
				var next = points[index];
				var distance = current.Point.DistanceTo(next.Point);
				total += distance;

				if (total <= length)
				{
					continue;
				}

				var ratio = (length - total + distance) / distance;
				var cut = TimedPoint.Interpolate(current, next, ratio);
				points.Insert(index, cut);

				break;
			}

			// When the whole path is shorter than the length, only the last point remains and the
			// shortfall is left in length for a later call.
			if (index == points.Count - 1)
			{
				length -= total;
			}
			else
			{
				length = 0.0;
			}

			points.RemoveRange(0, index);
		}

		/// <summary>
		/// Mirror of TrimStart, walking from the end. Example: points x=0,2,3 with length 1.5 keep
		/// 0, remove 2 and 3, and append a cut interpolated 0.25 of the way from 2 toward 0.
		/// </summary>
		private static void TrimEnd(List<TimedPoint> points, ref double length)
		{
			if (length <= 0.0 || points.Count <= 1)
			{
				return;
			}

			var total = 0.0;
			var index = points.Count - 1;
			var lastKept = index;
			TimedPoint cut = null;

			while (total <= length && index > 0)
			{
				var current = points[lastKept];
				var previous = points[--index];
				var distance = current.Point.DistanceTo(previous.Point);
				total += distance;

				if (!(total > length))
				{
					lastKept = index;
				}
				else
				{
					var ratio = (length - total + distance) / distance;
					cut = TimedPoint.Interpolate(current, previous, ratio);

					break;
				}
			}

			if (cut != null)
			{
				points.RemoveRange(lastKept, points.Count - lastKept);
				points.Add(cut);
				length = 0.0;
			}
			else
			{
				// If the path never reached the length, only the first point survives and the
				// remaining length is handed back.
				points.RemoveRange(1, points.Count - 1);
				length -= total;
			}
		}

		/// <summary>
		/// Conversion is lazy; each path is turned into segments only when the result is
		/// enumerated.
		/// </summary>
		protected IEnumerable<List<ValuedSegment>> ConvertToSegments(
			List<List<TimedPoint>> paths,
		ContourType printingArea)
		{
			return paths.Select(p => InfillGenerator.BuildSegments(p, printingArea));
		}


		/// <summary>
		/// Produces one flat segment per consecutive point pair, carrying the two points' Time
		/// values as start and end values. A path with fewer than two points yields an empty list.
		/// </summary>
		protected static List<ValuedSegment> BuildSegments(List<TimedPoint> path, ContourType contourType)
		{
			var list = new List<ValuedSegment>();

			for (var i = 0; i < path.Count - 1; i++)
			{
				var current = path[i];
				var next = path[i + 1];
				var start = new Point3(current.Point.X, current.Point.Y, 0.0);
				var end = new Point3(next.Point.X, next.Point.Y, 0.0);

				var segment = new ValuedSegment(start, end, current.Time, next.Time);
				segment.SetTool(contourType);
				list.Add(segment);
			}

			return list;
		}

		public static IEnumerable<ToolpathSegment> CreateBridgeInfill(
			ValuedSegment segment,
			double resultSegmentLength,
			double maxSmallFeed,
			double minSmallFeed,
			double maxSmallWidth,
			double minSmallWidth,
			int speedRatioFactor,
			double wideThreshold,
			int wideLayer,
			double wideValueFactor)
		{
			// A segment whose summed end values reach the threshold is emitted whole, with value
			// wideValueFactor times its length on the wide layer and tool.
			if (segment.GetStartValue() + segment.GetEndValue() < wideThreshold)
			{
				return CreateBridgeSegments(segment, resultSegmentLength, maxSmallFeed, minSmallFeed, maxSmallWidth, minSmallWidth, speedRatioFactor);
			}

			var list = new List<ToolpathSegment>();

			var item = new ToolpathSegment(segment, wideValueFactor * segment.Length());
			item.SetLayer(wideLayer);
			item.SetTool(ContourType.VisibleSmallBridgeWideInfill);

			list.Add(item);

			return list;
		}

		public static IEnumerable<ToolpathSegment> CreateBridgeSegments(
			ValuedSegment segment,
			double resultSegmentLength,
			double maxSmallFeed,
			double minSmallFeed,
			double maxSmallWidth,
			double minSmallWidth,
			double speedRatioFactor
		)
		{
			// Maps an input value linearly into the feed range. Example: feeds 2 to 10 and widths
			// 1 to 5 give ratio 2; a value of 1 becomes 2*(2-1)+2=4, 0.4 clamps up to 2, and 3
			// clamps down to 10.
			var ratio = (maxSmallFeed - minSmallFeed) / (maxSmallWidth - minSmallWidth);
			// This is an iterator, so the segment's own values are overwritten only when
			// enumeration starts, not when the method is called.
			segment.SetStartValue(LinearClamp(segment.GetStartValue(), maxSmallFeed, minSmallFeed, minSmallWidth, ratio));
			segment.SetEndValue(LinearClamp(segment.GetEndValue(), maxSmallFeed, minSmallFeed, minSmallWidth, ratio));

			// Segments shorter than two step lengths, or with nearly equal end values, are not
			// split and yield a single item.
			if (segment.Length() < 2.0 * resultSegmentLength || Math.Abs(segment.GetStartValue() - segment.GetEndValue()) < 0.0001)
			{
				var average = (segment.GetStartValue() + segment.GetEndValue()) / 2.0;
				// These two tools get the fixed factor as their layer; every other tool gets the
				// factor divided by the average value, truncated to int.
				var layer = segment.GetTool() == ContourType.VisibleSmallBridgeInfill || segment.GetTool() == ContourType.SupportInterfaceSmall ? (int)speedRatioFactor : (int)(speedRatioFactor / average);

				var item = new ToolpathSegment(segment, average * segment.Length());
				item.SetLayer(layer);
				item.SetTool(segment.GetTool());

				yield return item;
			}

			else
			{
				// Only reached when the length is at least twice the step length, so Subdivide
				// produces at least two parts.
				var internalSegments = Subdivide(segment, resultSegmentLength);

				foreach (var part in internalSegments)
				{
					var average = (part.GetStartValue() + part.GetEndValue()) / 2.0;
					var layer = segment.GetTool() == ContourType.VisibleSmallBridgeInfill || segment.GetTool() == ContourType.SupportInterfaceSmall ? (int)speedRatioFactor : (int)(speedRatioFactor / average);

					var item = new ToolpathSegment(part, average * part.Length());
					item.SetLayer(layer);
					item.SetTool(segment.GetTool());

					yield return item;
				}
			}
		}

		/// <summary>
		/// Splits the segment into floor(length/step) equal parts that together cover all of it,
		/// interpolating the values linearly. Example: length 5 with step 2 gives 2 parts of 2.5.
		/// </summary>
		private static IEnumerable<ValuedSegment> Subdivide(ValuedSegment segment, double stepLength)
		{
			var start = segment.StartPoint;
			var direction = segment.EndPoint - start;
			var length = segment.Length();
			var count = (int)Math.Floor(length / stepLength);
			var step = direction * (1.0 / count);
			var valueStep = (segment.GetEndValue() - segment.GetStartValue()) / count;

			for (var i = 0; i < count; i++)
			{
				var part = new ValuedSegment(
					new Point3(start + step * i),
					new Point3(start + step * (i + 1)),
					segment.GetStartValue() + i * valueStep,
					segment.GetStartValue() + (i + 1) * valueStep
				);

				yield return part;
			}
		}

		/// <summary>
		/// Computes ratio*(2*value-offset)+min and clamps it into [min, max].
		/// </summary>
		private static double LinearClamp(double value, double max, double min, double offset, double ratio)
		{
			return Math.Min(max, Math.Max(min, ratio * (2.0 * value - offset) + min));
		}

		/// <summary>
		/// Finds the point that should precede the snake's first point. removedCount reports how
		/// many leading snake points the caller must drop before inserting it. Returns null if no
		/// usable edge exists.
		/// </summary>
		private TimedPoint FindClosingPoint(List<TimedPoint> snake, out int removedCount, List<List<Vector2D>> polygon)
		{
			removedCount = 0;
			var pointToIgnore = snake.Last();
			// Candidate edges leave the head, are unprocessed, and do not lead to the snake's
			// other end or to a hidden or locked point. The heaviest one is chosen.
			var edge = snake.First().Entries?.Where(e => !e.IsProcessed && !ReferenceEquals(e.EndPoint, pointToIgnore) && !e.EndPoint.IsHidden && !e.EndPoint.IsLocked).OrderByDescending(e => e.Weight).FirstOrDefault();

			if (edge == null)
			{
				return null;
			}

			// An edge no longer than the line width is too short to simply follow, so the end is
			// closed by a point derived from nearby graph points. Longer edges fall through and
			// are taken as they are.
			if (edge.Weight <= GetLineWidth())
			{
				var startNode = FindStartNode(snake, ref removedCount, GetLineWidth(), edge);
				var bestPath = FindReachablePoints(snake, startNode, pointToIgnore);

				// With fewer than two unlocked reachable points, or when FindStartNode found no
				// start node and the search returned nothing, the snake takes the short edge
				// instead and no points are removed.
				if (bestPath.Count(p => !p.IsLocked) < 2)
				{
					edge.IsProcessed = true;
					removedCount = 0;

					return edge.EndPoint;
				}

				// Exactly two reachable points close the end at their midpoint, with Time equal to
				// its distance from the start node.
				if (bestPath.Count == 2)
				{
					var middle = new Vector2D((bestPath[0].Point.X + bestPath[1].Point.X) / 2.0, (bestPath[0].Point.Y + bestPath[1].Point.Y) / 2.0);
					return new TimedPoint(middle, middle.DistanceTo(startNode.Point));
				}

				// With more candidates, the average direction toward them is used to pick the two
				// candidates that bracket that direction.
				var normalVector = AverageDirection(bestPath, startNode);
				FindNeighbourPoints(polygon, bestPath, startNode, normalVector, out var endPoint, out var nextEndPoint);

				if (endPoint == null || nextEndPoint == null)
				{
					throw new InvalidOperationException();
				}

				var closingPoint = new Vector2D((endPoint.Point.X + nextEndPoint.Point.X) / 2.0, (endPoint.Point.Y + nextEndPoint.Point.Y) / 2.0);
				return new TimedPoint(closingPoint, closingPoint.DistanceTo(startNode.Point));
			}

			edge.IsProcessed = true;

			return edge.EndPoint;
		}

		/// <summary>
		/// Walks along the snake from the candidate edge's end, spending the line-width budget.
		/// Example: budget 1, first gap 0.4, then 0.5 gaps: after points 0 and 1 the budget is 0.1;
		/// point 2 overdraws it, so removedCount becomes 1 and point 1 is the start node. A point
		/// with more than two edges to unlocked points ends the walk early and becomes the start
		/// node.
		/// </summary>
		private static TimedPoint FindStartNode(List<TimedPoint> snake, ref int removedCount, double remainingLength, Segment edge)
		{
			TimedPoint result = null;
			var previous = edge.EndPoint.Point;

			for (var i = 0; i < snake.Count; i++)
			{
				remainingLength -= snake[i].Point.DistanceTo(previous);

				if (snake[i].Entries != null)
				{
					if (snake[i].Entries.Count(p => !p.EndPoint.IsLocked) > 2)
					{
						snake[i].IsHidden = true;
						result = snake[i];
						break;
					}
				}

				if (remainingLength <= 0.0)
				{
					// The budget ran out at point i, so point i-1 becomes the start node and is
					// not counted for removal. If this happens at i 0, the first point itself
					// becomes the start node.
					if (i == 0)
					{
						snake[0].IsHidden = true;
						result = snake[0];

						break;
					}

					removedCount--;
					snake[i - 1].IsHidden = true;
					result = snake[i - 1];

					break;
				}

				// Points that will be dropped are unhidden so later walks can pass through them
				// again.
				snake[i].IsHidden = false;
				removedCount++;
				previous = snake[i].Point;
			}

			return result;
		}

		/// <summary>
		/// Sorts candidates by signed angle around the given direction, then chooses one on each
		/// side that are adjacent vertices of the same outline ring, minimizing their combined
		/// angle. A candidate within one degree of the direction is returned as both results.
		/// </summary>
		private static void FindNeighbourPoints(List<List<Vector2D>> polygon, List<TimedPoint> candidates, TimedPoint origin, Vector2D direction, out TimedPoint endPoint, out TimedPoint nextEndPoint)
		{
			var positive = new List<Tuple<double, TimedPoint, int, int>>();
			var negative = new List<Tuple<double, TimedPoint, int, int>>();

            using (var enumerator = candidates.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					var edgePoint = enumerator.Current;
					var offset = (edgePoint.Point - origin.Point).Normalize();
					var angle = Math.Atan2(offset.Y, offset.X) - Math.Atan2(direction.Y, direction.X);

					// Normalizes the angle difference into the range of minus pi to pi, so the
					// sign tells which side of the direction a candidate lies on.
					if (angle > 3.1415926535897931)
					{
						angle -= 2 * Math.PI;
					}
					else if (angle < -3.1415926535897931)
					{
						angle += 2 * Math.PI;
					}

					var polygonIndex = -1;
					var pointIndex = -1;

					// Locates the candidate on the outline by near-exact coordinate match. If
					// several rings match, the last one wins.
					for (var i = 0; i < polygon.Count; i++)
					{
						var found = polygon[i].FindIndex(p => p.DistanceSquared(edgePoint.Point) <= 2E-08);

						if (found == -1)
						{
							continue;
						}

						polygonIndex = i;
						pointIndex = found;
					}

					if (Math.Abs(angle) < 0.01745329251994329)
					{
						endPoint = edgePoint;
						nextEndPoint = edgePoint;

						return;
					}

					if (angle > 0.0)
					{
						positive.Add(new Tuple<double, TimedPoint, int, int>(angle, edgePoint, polygonIndex, pointIndex));
					}
					else if (angle < 0.0)
					{
						negative.Add(new Tuple<double, TimedPoint, int, int>(angle, edgePoint, polygonIndex, pointIndex));
					}
				}
			}

			// Sorting puts the candidates closest to the direction first on each side, which the
			// fallback below relies on.
			positive = positive.OrderBy(p => p.Item1).ToList();

			negative = negative.OrderByDescending(p => p.Item1).ToList();


			var bestAngle = double.MaxValue;
			endPoint = null;
			nextEndPoint = null;

			for (var j = 0; j < positive.Count; j++)
			{
				for (var k = 0; k < negative.Count; k++)
				{
					// Adjacent means the indices differ by one, or the pair is the last and first
					// vertex of the same ring.
					if (positive[j].Item3 == negative[k].Item3 && (Math.Abs(positive[j].Item4 - negative[k].Item4) == 1 || (positive[j].Item4 == polygon[positive[j].Item3].Count - 1 && negative[k].Item4 == 0) ||
															   (negative[k].Item4 == polygon[negative[k].Item3].Count - 1 && positive[j].Item4 == 0)) && (positive[j].Item1 + Math.Abs(negative[k].Item1) < bestAngle))
					{
						bestAngle = positive[j].Item1 + Math.Abs(negative[k].Item1);
						endPoint = positive[j].Item2;
						nextEndPoint = negative[k].Item2;
					}
				}
			}

			// If no adjacent pair exists, the candidate nearest the direction on each side is
			// used.
			endPoint ??= positive[0].Item2;
			nextEndPoint ??= negative[0].Item2;
		}

		/// <summary>
		/// Returns the unit direction of the summed offsets from the origin to every unlocked
		/// point.
		/// </summary>
		private static Vector2D AverageDirection(List<TimedPoint> points, TimedPoint origin)
		{
			var sum = new Vector2D(0.0, 0.0);

			foreach (var point in points.Where(e => !e.IsLocked))
			{
				var offset = point.Point - origin.Point;
				sum += new Vector2D(offset.X, offset.Y);
			}

			return sum.Normalize();
		}
		
		/// <summary>
		/// Searches depth-first from the start node along edges up to the line width in total
		/// weight. It collects points with Time exactly 0 that are unhidden and not in the snake.
		/// Every edge it expands, and that edge's Next, is marked processed, and every point it
		/// pops is hidden, so the area becomes unavailable to later snakes.
		/// </summary>
		private List<TimedPoint> FindReachablePoints(List<TimedPoint> snake, TimedPoint start, TimedPoint pointToIgnore)
		{
			var list = new List<TimedPoint>();
			var stack = new Stack<Tuple<TimedPoint, double>>();

			stack.Push(new Tuple<TimedPoint, double>(start, 0.0));

			while (stack.Count > 0)
			{
				var tuple = stack.Pop();

				if (tuple.Item1 != null && !ReferenceEquals(tuple.Item1, pointToIgnore) && !(tuple.Item2 > GetLineWidth()))
				{
					if (tuple.Item1.Time == 0.0 && !tuple.Item1.IsHidden && !snake.Contains(tuple.Item1))
					{
						list.Add(tuple.Item1);
					}
					else
					{
						foreach (var edge in tuple.Item1.Entries)
						{
							edge.Next.IsProcessed = true;
							edge.IsProcessed = true;
							if (ReferenceEquals(edge.StartPoint, tuple.Item1) && !edge.EndPoint.IsHidden && !ReferenceEquals(edge.EndPoint, pointToIgnore))
							{
								stack.Push(new Tuple<TimedPoint, double>(edge.EndPoint, tuple.Item2 + edge.Weight));
							}
							else if (!edge.StartPoint.IsHidden && !ReferenceEquals(edge.StartPoint, pointToIgnore))
							{
								stack.Push(new Tuple<TimedPoint, double>(edge.StartPoint, tuple.Item2 + edge.Weight));
							}
						}
					}

					tuple.Item1.IsHidden = true;
				}
			}

			return list;
		}


		/// <summary>
		/// Cleans the outlines before the graph is built: buffers outward by 110000, smooths,
		/// buffers back by 100000 and smooths each part again. It then splits off loops where a
		/// ring comes back within 1000 of an earlier vertex.
		/// </summary>
		protected static List<PolygonSet> PrepareSnakePolygons(PolygonSet polygonSet)
		{
			// Stored squared, because the comparison below uses squared distances.
			var minDistance = 1000d;
			minDistance *= minDistance;

			var list = PolygonGeometry.PolygonExtensions.SplitIntoPolygons(
					global::Geometry.Polygons.PolygonExtensions.Buffer(
						global::Geometry.OffsetExtensions.GeometryExtensions.Smooth(
							global::Geometry.Polygons.PolygonExtensions.Buffer(polygonSet, 110000d, PlateShape.Miter),
							100000d),
						-100000d,
						PlateShape.Miter))
				.Select(x => global::Geometry.OffsetExtensions.GeometryExtensions.SmoothWith(x, 50000d, true))
				.ToList();

			foreach (var polygons in list)
			{
				for (var k = 0; k < polygons.Count; k++)
				{
					var path = polygons[k];

					for (var i = 0; i < path.Count - 2; i++)
					{
						for (var j = i + 1; j < path.Count; j++)
						{
							// Vertices i up to j-1 become a new ring appended to the set, which
							// the outer loop visits later. Example: i=2 and j=5 move vertices
							// 2,3,4 out; j drops to 2, so the scan continues right after the
							// former vertex 5.
							if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(path[i], path[j]) < minDistance)
							{
								var count = j - i;
								var item = PolygonGeometry.PolygonExtensions.ToPath(path.GetRange(i, count));
								polygons.Add(item);
								path.RemoveRange(i, count);
								j -= count;
							}
						}
					}
				}

				// Rings with two or fewer vertices, including single vertices split off by close
				// neighbours, cannot enclose area and are dropped.
				polygons.RemoveAll(x => x.Count <= 2);
			}

			list.RemoveAll(polygons => !polygons.Any());

			return list;
		}

		protected static IEnumerable<List<List<Vector2D>>> SelectPolygonGroups(List<PolygonSet> polygonSets)
		{
			// Unions each set and converts every ring to double coordinates. Groups that end up
			// empty are skipped, and the query runs lazily.
			return from cps in polygonSets select global::Geometry.Polygons.PolygonExtensions.UnionAll(cps).Select(pp => pp.Select(InfillGenerator.ToPoint).ToList()).ToList() into s where s.Any() select s;
		}

		private static Vector2D ToPoint(LongPair pair)
		{
			// Integer coordinates carry a scale of 10^7. Example: (25000000, -5000000) becomes
			// (2.5, -0.5).
			var x = pair.First / 10000000d;
			var y = pair.Second / 10000000d;

			return new Vector2D(x, y);
		}

		protected virtual void OnError(Exception exception)
		{
			// Nothing happens when no handler is subscribed.
			Error?.Invoke(exception);
		}
	}
}
