/*
 * Builds point sets for circles and spheres and tests rays against Facet triangles. The two circle
 * builders lay out an evenly spaced ring in the XY plane, rotate it so the up vector turns onto
 * the requested direction, then move it to the center. The sphere builder returns the vertex list
 * together with index triangles that refer into that list. Every ray method uses the
 * Möller–Trumbore test: edges from vertex A, a determinant that rejects rays parallel to the
 * triangle's plane, barycentric u and v checked with a 1e-6 slack, and a distance along the
 * direction. The variants differ in which values they reuse across several origins or directions,
 * and in what they do with a hit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using VectorBounds;
using FacetModel;
using ResinSupportGeneration;
using VectorMath;
using Melvidor.Data;

namespace MeshGeometry;

/// <summary>
/// Helper methods for mathematical concepts like calculating ray triangle intersections or generating circle and sphere points.
/// </summary>
static class GeometryHelpers
{
    /// <summary>
    /// Generates the center point and the points of the circle's edge.
    /// </summary>
    /// <param name="center">Center of the circle</param>
    /// <param name="radius">Circle radius</param>
    /// <param name="count">Amount of points</param>
    /// <param name="direction">Normal direction of the circle</param>
    internal static List<Point3> CreateCirclePoints(Vector3 center, float radius, int count, Vector3? direction = null)
    {
        // The list starts with a zero vector that becomes the center after the final offset, so
        // the result holds count + 1 points with the center at index 0; with count 0 the step is
        // infinite, the loop does not run and only the center is returned.
        List<Vector3> points = new(count + 1) { default };
        // Angular step between rim points; for count 4 it is π/2, giving (r,0,0), (0,r,0),
        // (-r,0,0) and (0,-r,0) before rotation.
        double step = 2 * Math.PI / count;

        for (int index = 0; index < count; index++)
        {
            float x = radius * (float)Math.Cos(index * step);
            float y = radius * (float)Math.Sin(index * step);
            points.Add(new Vector3(x, y, 0));
        }

        // Without a direction the ring stays in the XY plane around the center.
        if (direction != null)
        {
            Vector3 axis;
            double angle;
            // Straight down and straight up are handled here because the cross product with the up
            // vector would be zero and normalizing it would give NaN; down is a half turn about X,
            // which flips the Y and Z signs of every point.
            if (direction == VectorExtensions.DownVector())
            {
                axis = new(1, 0, 0);
                angle = Math.PI;
            }
            else if (direction == VectorExtensions.UpVector())
            {
                axis = new(1, 0, 0);
                angle = 0;
            }
            else
            {
                // Rotation axis is perpendicular to both up and the target direction, and the
                // angle is the arccosine of their dot product, which is the true angle only when
                // direction is unit length.
                axis = Vector3.Normalize(Vector3.Cross(VectorExtensions.UpVector(), direction.Value));
                angle = Math.Acos(Vector3.Dot(VectorExtensions.UpVector(), direction.Value));
            }

            // Angles under 1e-3 radians leave the points unrotated, which also covers the explicit
            // up case with angle 0.
            if (Math.Abs(angle) > 1e-3)
            {
                // The three rows form the Rodrigues rotation matrix about the unit axis; each new
                // coordinate is the dot product of the old point with one row.
                Vector3 rowX = new
                (
                    axis.X * axis.X * (1 - (float)Math.Cos(angle)) + (float)Math.Cos(angle),
                    axis.X * axis.Y * (1 - (float)Math.Cos(angle)) - axis.Z * (float)Math.Sin(angle),
                    axis.X * axis.Z * (1 - (float)Math.Cos(angle)) + axis.Y * (float)Math.Sin(angle)
                );
                Vector3 rowY = new
                (
                    axis.Y * axis.X * (1 - (float)Math.Cos(angle)) + axis.Z * (float)Math.Sin(angle),
                    axis.Y * axis.Y * (1 - (float)Math.Cos(angle)) + (float)Math.Cos(angle),
                    axis.Y * axis.Z * (1 - (float)Math.Cos(angle)) - axis.X * (float)Math.Sin(angle)
                );
                Vector3 rowZ = new
                (
                    axis.Z * axis.X * (1 - (float)Math.Cos(angle)) - axis.Y * (float)Math.Sin(angle),
                    axis.Z * axis.Y * (1 - (float)Math.Cos(angle)) + axis.X * (float)Math.Sin(angle),
                    axis.Z * axis.Z * (1 - (float)Math.Cos(angle)) + (float)Math.Cos(angle)
                );

                // Index 0 is included but stays zero under rotation, so the center is unaffected;
                // the rotation is applied before the center offset so the ring turns about the
                // center and not about the origin.
                for (int index = 0; index < count + 1; index++)
                {
                    points[index] = new(Vector3.Dot(points[index], rowX), Vector3.Dot(points[index], rowY), Vector3.Dot(points[index], rowZ));
                }
            }
        }

        // Translates every point by the center and converts it to Point3.
        return points.Select(p => (p + center).ToPoint3()).ToList();
    }

    /// <summary>
    /// Same algorithm as CreateCirclePoints, but it returns Vector3 values without conversion, so
    /// any change to one should be mirrored in the other.
    /// </summary>
    internal static List<Vector3> CreateCircleVectors(Vector3 center, float radius, int count, Vector3? direction = null)
    {
        List<Vector3> points = new(count + 1) { default };
        double step = 2 * Math.PI / count;

        for (int index = 0; index < count; index++)
        {
            float x = radius * (float)Math.Cos(index * step);
            float y = radius * (float)Math.Sin(index * step);
            points.Add(new Vector3(x, y, 0));
        }

        if (direction != null)
        {
            Vector3 axis;
            double angle;
            if (direction == VectorExtensions.DownVector())
            {
                axis = new(1, 0, 0);
                angle = Math.PI;
            }
            else if (direction == VectorExtensions.UpVector())
            {
                axis = new(1, 0, 0);
                angle = 0;
            }
            else
            {
                axis = Vector3.Normalize(Vector3.Cross(VectorExtensions.UpVector(), direction.Value));
                angle = Math.Acos(Vector3.Dot(VectorExtensions.UpVector(), direction.Value));
            }

            if (Math.Abs(angle) > 1e-3)
            {
                Vector3 rowX = new
                (
                    axis.X * axis.X * (1 - (float)Math.Cos(angle)) + (float)Math.Cos(angle),
                    axis.X * axis.Y * (1 - (float)Math.Cos(angle)) - axis.Z * (float)Math.Sin(angle),
                    axis.X * axis.Z * (1 - (float)Math.Cos(angle)) + axis.Y * (float)Math.Sin(angle)
                );
                Vector3 rowY = new
                (
                    axis.Y * axis.X * (1 - (float)Math.Cos(angle)) + axis.Z * (float)Math.Sin(angle),
                    axis.Y * axis.Y * (1 - (float)Math.Cos(angle)) + (float)Math.Cos(angle),
                    axis.Y * axis.Z * (1 - (float)Math.Cos(angle)) - axis.X * (float)Math.Sin(angle)
                );
                Vector3 rowZ = new
                (
                    axis.Z * axis.X * (1 - (float)Math.Cos(angle)) - axis.Y * (float)Math.Sin(angle),
                    axis.Z * axis.Y * (1 - (float)Math.Cos(angle)) + axis.X * (float)Math.Sin(angle),
                    axis.Z * axis.Z * (1 - (float)Math.Cos(angle)) + (float)Math.Cos(angle)
                );

                for (int index = 0; index < count + 1; index++)
                {
                    points[index] = new(Vector3.Dot(points[index], rowX), Vector3.Dot(points[index], rowY), Vector3.Dot(points[index], rowZ));
                }
            }
        }

        return points.Select(p => p + center).ToList();
    }

    /// <summary>
    /// Generates points from the sphere's surface.
    /// </summary>
    /// <param name="center">Center of the sphere</param>
    /// <param name="radius">Sphere radius</param>
    /// <param name="latitudeCount">Amount of points N x latitude</param>
    /// <param name="longitudeCount">Amount of points N x longitude</param>
    internal static Tuple<List<Point3>, List<TriangleIndices>> CreateSphereMesh(Vector3 center, float radius, int latitudeCount, int longitudeCount)
    {
        // Index 0 is the top pole, the next latitudeCount rings of longitudeCount points follow,
        // and the bottom pole comes last, for latitudeCount * longitudeCount + 2 points.
        Point3 origin = center.ToPoint3();
        List<Point3> points = new(latitudeCount * longitudeCount + 2) { Point3.Up * radius + origin };

        for (int latitude = 0; latitude < latitudeCount; latitude++)
        {
            // Dividing by latitudeCount + 1 keeps every ring strictly between the poles; with
            // latitudeCount 3 the polar angles are π/4, π/2 and 3π/4.
            double latitudeRatio = (latitude + 1) / (double)(latitudeCount + 1);
            double polarAngle = latitudeRatio * Math.PI;
            double polarSin = Math.Sin(polarAngle);
            double polarCos = Math.Cos(polarAngle);

            for (int longitude = 0; longitude < longitudeCount; longitude++)
            {
                double longitudeRatio = longitude / (double)longitudeCount;
                double azimuth = longitudeRatio * 2 * Math.PI;
                double azimuthSin = Math.Sin(azimuth);
                double azimuthCos = Math.Cos(azimuth);

                // Ring points use the polar angle measured from +Z and the azimuth in the XY
                // plane, scaled by radius and shifted to the origin.
                points.Add(new Point3(polarSin * azimuthCos, polarSin * azimuthSin, polarCos) * radius + origin);
            }
        }

        points.Add(Point3.Up * -radius + origin);

        // Capacity covers one fan of longitudeCount triangles per pole plus two triangles per quad
        // between each pair of adjacent rings.
        List<TriangleIndices> triangles = new(longitudeCount * 2 + (latitudeCount - 1) * longitudeCount * 2);

        for (int segment = 0; segment < longitudeCount; segment++)
        {
            // Top cap fan joins the pole with consecutive points of the first ring, and the last
            // segment wraps back to index 1; with longitudeCount 4 this gives (0,1,2), (0,2,3),
            // (0,3,4) and (0,4,1).
            triangles.Add(new(0, segment + 1, segment == longitudeCount - 1 ? 1 : segment + 2));
        }

        for (int ring = 0; ring < latitudeCount - 1; ring++)
        {
            for (int segment = 0; segment < longitudeCount; segment++)
            {
                // current is the point in this ring and below is the same longitude one ring
                // further down; on the last segment the wrap uses ringStart and nextRingStart, so
                // with longitudeCount 4, ring 0 and segment 3 the triangles are (5,1,4) and
                // (8,5,4).
                int current = segment + ring * longitudeCount + 1;
                int below = current + longitudeCount;
                int ringStart = ring * longitudeCount + 1;
                int nextRingStart = ringStart + longitudeCount;
                triangles.Add(new
                (
                    segment == longitudeCount - 1 ? nextRingStart : below + 1,
                    segment == longitudeCount - 1 ? ringStart : current + 1,
                    current
                ));
                triangles.Add(new
                (
                    below,
                    segment == longitudeCount - 1 ? nextRingStart : below + 1,
                    current
                ));
            }
        }

        // Bottom cap fan: the last point is the bottom pole and the last ring is walked downward
        // from points.Count - 2; with latitudeCount 2 and longitudeCount 4 the pole is 9 and the
        // triangles are (8,7,9), (7,6,9), (6,5,9) and (5,8,9).
        for (int segment = 0; segment < longitudeCount; segment++)
        {
            triangles.Add(new
            (
                points.Count - segment - 2,
                segment == longitudeCount - 1 ? points.Count - 2 : points.Count - segment - 3,
                points.Count - 1
            ));
        }

        return new(points, triangles);
    }

    /// <summary>
    /// Calculates ray intersection with given triangle.
    /// </summary>
    /// <param name="facet"><see cref="Facet"/> Triangle</param>
    /// <param name="origin">Ray origin</param>
    /// <param name="direction">Direction</param>
    /// <param name="minDistance">Minimum value of distance from ray origin to ray intersection</param>
    /// <param name="maxDistance">Maximum value of distance from ray origin to ray intersection</param>
    /// <param name="hits">Triangle intersections list</param>
    internal static void CollectRayHits(Facet facet, Vector3 origin, Vector3 direction, float minDistance, float maxDistance, List<Vector3> hits)
    {
        // Möller–Trumbore test of one ray against one triangle; a hit point is appended to the
        // caller's list and nothing else changes.
        Vector3 edge1 = facet.GetVertexB() - facet.GetVertexA();
        Vector3 edge2 = facet.GetVertexC() - facet.GetVertexA();
        Vector3 pvec = Vector3.Cross(direction, edge2);
        float determinant = Vector3.Dot(edge1, pvec);

        // A determinant near zero means the ray runs parallel to the triangle's plane; since only
        // its magnitude is checked, both front and back faces can be hit.
        if (determinant is > -1e-6f and < 1e-6f)
            return;

        float inverse = 1 / determinant;
        Vector3 tvec = origin - facet.GetVertexA();
        // u is the barycentric weight along edge1 toward vertex B; the hit point equals A + u *
        // edge1 + v * edge2.
        float u = inverse * Vector3.Dot(tvec, pvec);

        // The 1e-6 slack lets hits lying exactly on an edge or vertex count.
        if (u < -1e-6f || u > 1f + 1e-6f)
            return;

        Vector3 qvec = Vector3.Cross(tvec, edge1);
        float v = inverse * Vector3.Dot(direction, qvec);

        if (v < -1e-6f || u + v > 1f + 1e-6f)
            return;

        // Distance is in multiples of direction's length, so it is a true length only when
        // direction is unit length.
        float distance = inverse * Vector3.Dot(edge2, qvec);

        // Both limits are shifted by 1e-6, so a hit exactly at minDistance is rejected while one
        // just beyond maxDistance is still accepted.
        if (distance > minDistance + 1e-6f && distance < maxDistance + 1e-6f)
        {
            hits.Add(origin + distance * direction);
        }
    }

    /// <summary>
    /// Detects wheter ray intersects given triangle.
    /// </summary>
    /// <param name="facet"><see cref="Facet"/> Triangle</param>
    /// <param name="origin">Ray origin</param>
    /// <param name="direction">Direction</param>
    /// <param name="minDistance">Minimum value of distance from ray origin to ray intersection</param>
    /// <param name="maxDistance">Maximum value of distance from ray origin to ray intersection</param>
    internal static bool IntersectsFacet(Facet facet, Vector3 origin, Vector3 direction, float minDistance, float maxDistance)
    {
        // Same test as CollectRayHits with the same limits, but it only reports whether a hit
        // exists.
        Vector3 edge1 = facet.GetVertexB() - facet.GetVertexA();
        Vector3 edge2 = facet.GetVertexC() - facet.GetVertexA();
        Vector3 pvec = Vector3.Cross(direction, edge2);
        float determinant = Vector3.Dot(edge1, pvec);

        if (determinant is > -1e-6f and < 1e-6f)
            return false;

        float inverse = 1 / determinant;
        Vector3 tvec = origin - facet.GetVertexA();
        float u = inverse * Vector3.Dot(tvec, pvec);

        if (u < -1e-6f || u > 1f + 1e-6f)
            return false;

        Vector3 qvec = Vector3.Cross(tvec, edge1);
        float v = inverse * Vector3.Dot(direction, qvec);

        if (v < -1e-6f || u + v > 1f + 1e-6f)
            return false;

        float distance = inverse * Vector3.Dot(edge2, qvec);

        return distance > minDistance + 1e-6f && distance < maxDistance + 1e-6f;
    }

    /// <summary>
    /// Calculates all ray intersections with given triangle.
    /// </summary>
    /// <param name="facet"><see cref="Facet"/> Triangle</param>
    /// <param name="origins">Ray origins (circle points(beam points))</param>
    /// <param name="direction">Direction</param>
    /// <param name="hits">Triangle intersections list</param>
    internal static void CollectRayPointHits(Facet facet, List<Vector3> origins, Vector3 direction, List<Vector3> hits)
    {
        // pvec, the determinant and its inverse depend only on the facet and the shared direction,
        // so they are computed once for all origins.
        Vector3 edge1 = facet.GetVertexB() - facet.GetVertexA();
        Vector3 edge2 = facet.GetVertexC() - facet.GetVertexA();
        Vector3 pvec = Vector3.Cross(direction, edge2);
        float determinant = Vector3.Dot(edge1, pvec);

        if (determinant is > -1e-6f and < 1e-6f)
            return;

        float inverse = 1 / determinant;

        foreach (var origin in origins)
        {
            Vector3 tvec = origin - facet.GetVertexA();
            float u = inverse * Vector3.Dot(tvec, pvec);

            if (u < -1e-6f || u > 1f + 1e-6f)
                continue;

            Vector3 qvec = Vector3.Cross(tvec, edge1);
            float v = inverse * Vector3.Dot(direction, qvec);

            if (v < -1e-6f || u + v > 1f + 1e-6f)
                continue;

            float distance = inverse * Vector3.Dot(edge2, qvec);

            // Only hits in front of each origin are kept; there is no upper distance limit.
            if (distance > 0f + 1e-6f)
            {
                hits.Add(origin + distance * direction);
            }
        }
    }

    /// <summary>
    /// Calculates points of beam-collector collision within collector's given triangle.
    /// </summary>
    /// <param name="facet"><see cref="Facet"/> Triangle</param>
    /// <param name="origins">Collector flat grid field points</param>
    /// <param name="direction">Direction</param>
    /// <param name="hits">Triangle intersections list</param>
    internal static void CollectBoundedRayHits(Facet facet, List<Vector3> origins, Vector3 direction, List<Vector3> hits)
    {
        Vector3 edge1 = facet.GetVertexB() - facet.GetVertexA();
        Vector3 edge2 = facet.GetVertexC() - facet.GetVertexA();
        Vector3 pvec = Vector3.Cross(direction, edge2);
        float determinant = Vector3.Dot(edge1, pvec);

        if (determinant is > -1e-6f and < 1e-6f)
            return;

        float inverse = 1 / determinant;

        foreach (var origin in origins)
        {
            // Origins that the facet's bounding box rejects in XY are skipped before the full test
            // is run.
            if (!facet.GetBounds().ContainsPointXY(origin))
                continue;

            Vector3 tvec = origin - facet.GetVertexA();
            float u = inverse * Vector3.Dot(tvec, pvec);

            if (u < -1e-6f || u > 1f + 1e-6f)
                continue;

            Vector3 qvec = Vector3.Cross(tvec, edge1);
            float v = inverse * Vector3.Dot(direction, qvec);

            if (v < -1e-6f || u + v > 1f + 1e-6f)
                continue;

            float distance = inverse * Vector3.Dot(edge2, qvec);

            if (distance > 0f + 1e-6f)
            {
                hits.Add(origin + distance * direction);
            }
        }
    }

    /// <summary>
    /// Detects whether beam points collide with collector's surface within given thickness
    /// </summary>
    /// <param name="facet"><see cref="Facet"/> Triangle</param>
    /// <param name="origins">Collector flat field grid points</param>
    /// <param name="direction">Direction</param>
    /// <param name="thickness">Thickness</param>
    internal static bool HasHitWithinThickness(Facet facet, List<Vector3> origins, Vector3 direction, float thickness)
    {
        // Same per-origin test as CollectRayPointHits, with no bounding box filter.
        Vector3 edge1 = facet.GetVertexB() - facet.GetVertexA();
        Vector3 edge2 = facet.GetVertexC() - facet.GetVertexA();
        Vector3 pvec = Vector3.Cross(direction, edge2);
        float determinant = Vector3.Dot(edge1, pvec);

        if (determinant is > -1e-6f and < 1e-6f)
            return false;

        float inverse = 1 / determinant;

        foreach (var origin in origins)
        {
            Vector3 tvec = origin - facet.GetVertexA();
            float u = inverse * Vector3.Dot(tvec, pvec);

            if (u < -1e-6f || u > 1f + 1e-6f)
                continue;

            Vector3 qvec = Vector3.Cross(tvec, edge1);
            float v = inverse * Vector3.Dot(direction, qvec);

            if (v < -1e-6f || u + v > 1f + 1e-6f)
                continue;

            float distance = inverse * Vector3.Dot(edge2, qvec);

            // Returns on the first origin whose hit lies in front of it and within thickness;
            // empty origins, or no such hit, give false.
            if (distance > 0f + 1e-6f && distance < thickness + 1e-6f)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Records hits of the sampled directions from the given point on the given <see cref="Facet"/> as <see cref="SupportGeneratorBase.SupportCandidate"/> entries.
    /// </summary>
    /// <param name="facet"><see cref="Facet"/> Triangle</param>
    /// <param name="origin">Collider intersection</param>
    /// <param name="samples">Sampled mirror vector list</param>
    /// <param name="thickness">Thickness</param>
    internal static void RecordRayHits(Facet facet, Vector3 origin, List<Tuple<Vector3, List<SupportGeneratorBase.SupportCandidate>>> samples, float thickness)
    {
        // Here the origin is fixed and the direction varies, so tvec, qvec and the distance
        // numerator depend only on the origin and facet and are computed once outside the loop.
        Vector3 edge1 = facet.GetVertexB() - facet.GetVertexA();
        Vector3 edge2 = facet.GetVertexC() - facet.GetVertexA();
        Vector3 tvec = origin - facet.GetVertexA();
        Vector3 qvec = Vector3.Cross(tvec, edge1);
        float distanceNumerator = Vector3.Dot(edge2, qvec);

        foreach (var sample in samples)
        {
            Vector3 pvec = Vector3.Cross(sample.Item1, edge2);
            float determinant = Vector3.Dot(edge1, pvec);

            // The determinant depends on each sampled direction, so it is recomputed and checked
            // for parallel rays inside the loop.
            if (determinant is > -1e-6f and < 1e-6f)
                continue;

            float inverse = 1 / determinant;
            float u = inverse * Vector3.Dot(tvec, pvec);

            if (u < -1e-6f || u > 1f + 1e-6f)
                continue;

            float v = inverse * Vector3.Dot(sample.Item1, qvec);

            if (v < -1e-6f || u + v > 1f + 1e-6f)
                continue;

            float distance = inverse * distanceNumerator;

            if (distance > 0f + 1e-6f && distance < thickness + 1e-6f)
            {
                // A hit is stored in that sample's own list, built from the hit point, the
                // distance and the facet; samples with no hit keep their list unchanged.
                sample.Item2.Add(new(origin + distance * sample.Item1, distance, facet));
            }
        }
    }
}
