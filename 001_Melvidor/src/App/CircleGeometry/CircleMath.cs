/*
 * Builds circle outlines as evenly spaced vertices, either as a bare polygon or as a set holding
 * one polygon. It also turns an angle in degrees and a layer height into cotangent-based widths.
 * The width helpers share one private cotangent routine, and they map angles below 0 or above 90
 * to fixed extremes before calling it.
 */
namespace App.CircleGeometry
{
    using PolygonSets;
    using PolygonPaths;
    using System;
    using LongGeometry;

    public static class CircleMath
    {
        public static Polygon2 BuildCirclePoints(LongPair center, float radius, int segments = 16)
        {
            var points = new Polygon2(segments);
            // Vertices start at angle 0, the point center.First + radius, and go counterclockwise;
            // with the default 16 segments each step is 2π/16, or 22.5 degrees.
            double deltaAngle = 2 * Math.PI / segments;

            for (int i = 0; i < segments; i++)
            {
                var x = center.First + radius * Math.Cos(i * deltaAngle);
                var y = center.Second + radius * Math.Sin(i * deltaAngle);

                points.Add(new LongPair(x, y));
            }

            return points;
        }

        public static PolygonSet BuildCirclePath(LongPair center, float radius, int segments = 16)
        {
            var polygon = new Polygon2(segments);
            double deltaAngle = 2 * Math.PI / segments;

            for (int i = 0; i < segments; i++)
            {
                var x = center.First + radius * Math.Cos(i * deltaAngle);
                var y = center.Second + radius * Math.Sin(i * deltaAngle);

                polygon.Add(new LongPair(x, y));
            }

            return new PolygonSet(0) { polygon };
        }

        public static float GetCotangentScale(float angle, float layerHeight)
        {
            if (angle < 0)
            {
                return float.MaxValue;
            }

            if (angle > 90)
            {
                return 0;
            }
            
            // Adding 0.01 keeps an angle of 0 from reaching tan 0 and a division by zero; for 45
            // degrees and layer height 0.2 the result is about 0.2.
            return GetExtrusionWidth(layerHeight, angle + 0.01f);
        }
        
        public static void ComputeScalePair(float angle, float layerHeight, out float maxWidth, out float minWidth)
        {
            if (angle < 0)
            {
                maxWidth = minWidth = float.MaxValue;

                return;
            }
            
            if (angle > 90)
            {
                maxWidth = minWidth = 0;

                return;
            }
            
            maxWidth = GetExtrusionWidth(layerHeight, angle + 0.01f);
            // Cotangent falls from 0 to 90 degrees, so adding 5 gives the smaller width: at 45
            // degrees and 0.2 it is cot 50° × 0.2 ≈ 0.168.
            minWidth = GetExtrusionWidth(layerHeight, angle + 5);
        }

        private static float GetExtrusionWidth(float layerHeight, float angle)
        {
            double angleInRadians = angle * Math.PI / 180.0; // convertir grados a radianes
            double width = (1 / Math.Tan(angleInRadians)) * layerHeight;
            
            return (float) width;
        }

        public static PolygonSet[] CreatePaths(int count)
        {
            var paths = new PolygonSet[count];
            for (int i = 0; i < paths.Length; i++)
            {
                paths[i] = new PolygonSet(0);
            }

            return paths;
        }
    }
}
