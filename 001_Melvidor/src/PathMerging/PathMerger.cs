/*
 * Builds map data from polygon shapes. Each shape's points become a closed ring of segments, with
 * the last point joined to the first. Near-zero segments are dropped, and MergeSegments chains the
 * rest into vertex lists by nearest endpoint. The Id is the first shape's name parsed as a Guid.
 * The method throws if any merged line has fewer than 3 vertices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Shapes;
using Geometry.Lines;
using Geometry.Extensions;
using Polygons;

namespace PathMerging
{
    public class PathMerger : IPrinterConverter
    {
        /// <summary>
        /// An empty list fails at shapes[0], and a name that is not a Guid makes Guid.Parse throw.
        /// </summary>
        public MapData CreateMapData(List<PolygonShape> shapes)
        {
            var c = new MapData
            {
                Id = Guid.Parse(shapes[0].GetName()),
            };
            
            
            foreach (var graphicsPathModel in shapes)
            {
                var lineSegmentModels = new List<Segment>();
                for (var i = 0; i < graphicsPathModel.GetPoints().Count; i++)
                {
                    var vectorFigurePoint = graphicsPathModel.GetPoints()[i];
                    // The modulo wraps the last index to 0, so with 4 points, i = 3 pairs
                    // points[3] with points[0].
                    var vectorFigurePoint2 = graphicsPathModel.GetPoints()[(i + 1) % graphicsPathModel.GetPoints().Count];
                    
                    lineSegmentModels.Add(new Segment
                    {
                        Start = vectorFigurePoint,
                        End = vectorFigurePoint2,
                    });
                }
                
                // Segments shorter than 0.0001, such as those between repeated consecutive points,
                // would give zero-length links, so they are removed.
                lineSegmentModels = lineSegmentModels.Where(z => GeometryExtensions.Vector2DistanceTo(z.Start, z.End) > 0.0001).ToList();
                
                // Each shape is merged on its own, so a chain never joins segments from different
                // shapes.
                var svgPathModels = MergeSegments(lineSegmentModels.ToArray());
                
                c.PolygonLines.AddRange(svgPathModels);
            }
            
            // This check runs only after all shapes are merged, so one short chain discards the
            // whole result.
            if (c.PolygonLines.Any(z => z.Vertices.Count < 3))
            {
                
                throw new Exception("PolygonLine < 3");
            }
            
            return c;
        }
        
        /// <summary>
        /// Chains segments greedily: take the first remaining segment, then keep adding the far end
        /// of whichever segment lies nearest the chain's tail. For a ring p0 to p3 this gives p0,
        /// p1, p2, p3, p0, which is five vertices with the start repeated.
        /// </summary>
        private Polygon2[] MergeSegments(Segment[] segments)
        {
            var polygonLineModels = new List<Polygon2>();
            
            var points = new List<Vector2>();
            
            var lineSegmentModelLists = new List<Segment>();
            
            lineSegmentModelLists.AddRange(segments);

            while (lineSegmentModelLists.Any())
            {
                if (points.Count == 0)
                {
                    points.Add(lineSegmentModelLists.First().Start);
                    points.Add(lineSegmentModelLists.First().End);
                    
                    lineSegmentModelLists.RemoveAt(0);
                }
                else
                {
                    var lastVector = points.Last();
                    
                    // OrderBy is stable, so ties go to the segment earliest in the list.
                    var lineSegment = lineSegmentModelLists.OrderBy(z => Math.Min(GeometryExtensions.Vector2DistanceTo(z.Start, lastVector), GeometryExtensions.Vector2DistanceTo(z.End, lastVector))).First();
                    
                    // A gap over 0.1 ends the current chain without removing the candidate. The
                    // next pass starts a new chain from the list's first element.
                    if (Math.Min(GeometryExtensions.Vector2DistanceTo(lineSegment.Start, lastVector), GeometryExtensions.Vector2DistanceTo(lineSegment.End, lastVector)) > 0.1)
                    {
                        polygonLineModels.Add(new Polygon2
                        {
                            Vertices = points.ToList(),
                        });
                        
                        points.Clear();
                    }
                    else
                    {
                        lineSegmentModelLists.Remove(lineSegment);

                        // Appending the endpoint farther from the tail carries the chain forward.
                        // With tail (0,0), Start (5,0) and End (0,0.05), End is nearer, so (5,0)
                        // is added.
                        points.Add(GeometryExtensions.Vector2DistanceTo(lineSegment.Start, lastVector) < GeometryExtensions.Vector2DistanceTo(lineSegment.End, lastVector) ? lineSegment.End : lineSegment.Start);
                    }
                }
            }

            // The last chain is never closed by a gap, so it is flushed here once the list is
            // empty.
            if (points.Any())
            {
                polygonLineModels.Add(new Polygon2
                {
                    Vertices = points.ToList(),
                });
            }

            return polygonLineModels.ToArray();
        }
    }
}
