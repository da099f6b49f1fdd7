/*
 * Reduces a nesting polygon's vertex count within a distance tolerance. Simplify squares the
 * tolerance once and can run the cheaper RadialDistanceFilter pass first. It then calls
 * DouglasPeucker, which seeds the result with the two endpoints and lets the recursive
 * DouglasPeuckerRange insert the farthest vertices between them in order. Every comparison uses
 * squared distances, so no square roots are taken.
 */
using System;
        
namespace Geometry.Simplification
{
    public class PathSimplifier
    {
        // returns square distance between 2 points
        public double SquaredDistance(Nesting.Points.Point2 a, Nesting.Points.Point2 b) {
                double dx = a.X - b.X;
                double dy = a.Y - b.Y;
                return dx * dx + dy * dy;
        }

        // square distance from a point to a segment
        public double SquaredSegmentDistance(Nesting.Points.Point2 a, Nesting.Points.Point2 b, Nesting.Points.Point2 c)
        {
            double x = b.X;
            double y = b.Y;
            double dx = c.X - x;
            double dy = c.Y - y;
            if (dx != 0 || dy != 0)
            {
                double t = ((a.X - x) * dx + (a.Y - y) * dy) / (dx * dx + dy * dy);
                if (t > 1)
                {
                    x = c.X;
                    y = c.Y;
                }
                else if (t > 0)
                {
                    x += dx * t;
                    y += dy * t;
                }
            }
            
            dx = a.X - x;
            dy = a.Y - y;
            return dx * dx + dy * dy;
        }

        // basic distance-based simplification
        public Nesting.Parts.Polygon2 RadialDistanceFilter(Nesting.Parts.Polygon2 a, System.Nullable<System.Double> b)
        {
            Nesting.Points.Point2 prevPoint = a.GetVertex(0);
            Nesting.Parts.Polygon2 result = new Nesting.Parts.Polygon2();
            result.AddVertexItem(prevPoint);
            
            Nesting.Points.Point2 point = null;
            for (int i = 1, count = a.VertexTotal(); i < count; i++)
            {
                point = a.GetVertex(i);
                if (!point.IsFlagged)
                {
                    double distance = SquaredDistance(point, prevPoint);
                    if (!(b.HasValue && distance > b.Value))
                    {
                        continue;
                    }
                }
                
                result.AddVertexItem(point);
                prevPoint = point;
            }
            
            if (prevPoint != point)
            {
                result.AddVertexItem(point);
            }
            
            return result;
        }

        // the rest of the douglas-peucker algorithm
        public void DouglasPeuckerRange(Nesting.Parts.Polygon2 a, int b, int c, System.Nullable<System.Double> d, Nesting.Parts.Polygon2 e)
        {
            System.Nullable<System.Double> maxSqDist = d;
            int index = -1;
            
            for (int i = b + 1; i < c; i++)
            {
                double sqDist = SquaredSegmentDistance(a.GetVertex(i), a.GetVertex(b), a.GetVertex(c));
                if (maxSqDist.HasValue && sqDist > maxSqDist.Value)
                {
                    index = i;
                    maxSqDist = sqDist;
                }
            }
            
            if (maxSqDist.HasValue && d.HasValue && maxSqDist.Value > d.Value)
            {
                // A gap of one index has no interior vertex to test.
                if (index - b > 1)
                {
                    DouglasPeuckerRange(a, b, index, d, e);
                }
                
                e.AppendVertex(a.GetVertex(index));
                
                if (c - index > 1)
                {
                    DouglasPeuckerRange(a, index, c, d, e);
                }
            }
        }

        // simplification using Ramer-Douglas-Peucker algorithm
        public Nesting.Parts.Polygon2 DouglasPeucker(Nesting.Parts.Polygon2 a, System.Nullable<System.Double> b)
        {
            int last = a.VertexTotal() - 1;
            Nesting.Parts.Polygon2 result = new Nesting.Parts.Polygon2();
            result.AddVertexItem(a.GetVertex(0));
            
            DouglasPeuckerRange(a, 0, last, b, result);
            result.AppendVertex(a.GetVertex(last));
            
            return result;
        }

        // exported api
        public Nesting.Parts.Polygon2 Simplify(Nesting.Parts.Polygon2 a, System.Nullable<System.Double> b, bool c)
        {
            // Two or fewer vertices are returned as the same instance, unsimplified.
            if(a.VertexTotal() <= 2)
            {
                return a;
            }
            
            // Squared to match the squared distances, and a null tolerance becomes 1, so the value
            // passed on below is never null.
            System.Nullable<System.Double> sqTolerance = b.HasValue ? b.Value * b.Value : 1d;
            
            // Passing c as true skips the radial pre-pass.
            a = c ? a : RadialDistanceFilter(a, sqTolerance);
            a = DouglasPeucker(a, sqTolerance);
            return a;
        }
    }
}
