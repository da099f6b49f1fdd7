/*
 * Picks print orientations for one model by scoring candidate directions. FindBestOrientations
 * gathers 26 fixed directions and the 20 largest grouped face normals, then drops near-duplicates.
 * For each candidate it rotates the faces with Project, rejects results whose extent exceeds the
 * platform, and scores the rest with CalculateOrientation. Four sort orders over those scores give
 * the best direction for support area, support volume, bottom contact and a weighted mix. Progress
 * is reported as this model's slice of a shared 0–100 range, and the token is checked between
 * stages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SurfaceSampling;
using HullGeometry;
using ParallelLinqExtensions;
using Rendering.Frames;
using MeshFaces;
using Melvidor.Algorithms.AutoRotate;
using Melvidor.Data;
using Melvidor.Data.Structs;

namespace OrientationSearch
{
    public class AutoRotateCalculator
    {
        /// <summary>
        /// Centre of the band that the resin scale ratio is folded into.
        /// </summary>
        private const double TargetRange = 0.05;

        public AutoRotateResult FindBestOrientations(Model3 model, int modelNrInList, int modelsCount, int angle, bool isResin, PlatformSize platformSize, FrameInfo frameInfo, System.Action<int> reportProgress, CancellationToken cancellationToken)
        {
            double tolAngleMultiplier;
            if (isResin)
            {
                // The average ratio is halved or doubled until it lies in [0.0375, 0.075], which
                // puts the multiplier in [0.75, 1.5]. For example, 0.02 doubles to 0.04, giving
                // 0.8, and 0.2 halves twice to 0.05, giving 1.
                double modelSize = (frameInfo.PlatformWidth / frameInfo.Width + frameInfo.PlatformDepth / frameInfo.Height) / 2d;
                while (modelSize > TargetRange * 1.5)
                {
                    modelSize /= 2d;
                }
                while (modelSize < TargetRange * 0.75)
                {
                    modelSize *= 2d;
                }
                tolAngleMultiplier = modelSize / TargetRange;
            }
            else
            {
                tolAngleMultiplier = 1d;
            }

            // Each model owns modelStep*100 percent of the progress range. It reports 20% of its
            // share after building faces and 50% after adding normals, and the scoring loop fills
            // the rest. For example, model 1 of 4 starts at 25, reports 30 and then 37, and ends
            // near 50.
            double modelStep = 1 / (double)modelsCount;
            double progresStart = modelNrInList * modelStep * 100D;
            reportProgress(progresStart > int.MaxValue ? int.MaxValue : (int)progresStart);
            cancellationToken.ThrowIfCancellationRequested();
            // The fixed candidates come first so that ClearDuplication, which keeps the earliest
            // of near-equal directions, prefers them over face normals and keeps Down at index 0.
            var orients = GenerateOrientations(tolAngleMultiplier);
            var mesh = GetMesh(model);
            reportProgress((int)(progresStart + modelStep * 20));
            cancellationToken.ThrowIfCancellationRequested();
            orients.AddRange(GenerateOrientFromMesh(mesh, 20));
            reportProgress((int)(progresStart + modelStep * 50));
            cancellationToken.ThrowIfCancellationRequested();
            orients = ClearDuplication(orients);
            cancellationToken.ThrowIfCancellationRequested();
            var locker = new object();
            int counterProgress = 0;
            int previousProgress = -1;
            // A slot stays null when IsValidResult rejects its candidate, and the queries below
            // filter those slots out.
            var orientations = new Orientation[orients.Count];
            Parallel.For(0, orients.Count, ParallelQueryExtensions.CreateParallelOptions(cancellationToken), i =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Candidates are negated, so Project and CalculateOrientation work with the
                // opposite of the sampled vector.
                Point3 p = -orients[i].GetPosition();
                HullMesh t = Project(mesh, p);

                // Index 0 is scored even when it does not fit, so at least one entry is non-null
                // and the First() calls below always have an element.
                if (i == 0 || IsValidResult(t, platformSize))
                {
                    orientations[i] = CalculateOrientation(mesh, p, t, angle, isResin);
                }

                // The lock serialises the counter and the calls to reportProgress from worker
                // threads. The check keeps reported values strictly increasing even when
                // iterations finish out of order.
                lock (locker)
                {
                    float done = (float)++counterProgress / orients.Count;
                    var pr = (int)(progresStart + modelStep * (50f + done * 50f));
                    if (pr > previousProgress)
                    {
                        reportProgress(pr);
                        previousProgress = pr;
                    }
                }
            });
            cancellationToken.ThrowIfCancellationRequested();
            var orientationMinQuery = orientations.Where(o => o != null).OrderBy(o => o.GetSupportArea()).ThenByDescending(o => o.Bottom).ThenBy(o => o.GetMixed()).ThenBy(o => o.GetSupportVolume()).First().GetDirection();
            var orientationMinQuery2 = orientations.Where(o => o != null).OrderBy(o => o.GetSupportVolume()).ThenBy(o => o.GetSupportArea()).ThenByDescending(o => o.Bottom).ThenBy(o => o.GetMixed()).First().GetDirection();
            var orientationMaxQuery = orientations.Where(o => o != null).OrderByDescending(o => o.Bottom).ThenBy(o => o.GetSupportArea()).ThenBy(o => o.GetMixed()).ThenBy(o => o.GetSupportVolume()).First().GetDirection();
            // Mixed counts three times against support area; for example, mixed 10 and area 5 sort
            // as 35.
            var orientationMinQuery3 = orientations.Where(o => o != null).OrderBy(o => 3 * o.GetMixed() + o.GetSupportArea()).ThenByDescending(o => o.Bottom).ThenBy(o => o.GetSupportVolume()).First().GetDirection();
            cancellationToken.ThrowIfCancellationRequested();
            return new AutoRotateResult
            {
                BestSupportArea = new AutoRotateOrientResult(orientationMinQuery),
                BestSupportVolume = new AutoRotateOrientResult(orientationMinQuery2),
                BestBottom = new AutoRotateOrientResult(orientationMaxQuery),
                BestMixed = new AutoRotateOrientResult(orientationMinQuery3)
            };
        }

        /// <summary>
        /// Each Face stores its own list position as its index, and CalculateOrientation uses that
        /// index to read Project's per-face arrays.
        /// </summary>
        private List<Face> GetMesh(Model3 model)
        {
            Face[] mesh = new Face[model.Triangles.Count];
            // Each iteration writes only its own slot, so no lock is needed. The default token
            // does not tie this stage to the caller's cancellation.
            Parallel.For(0, model.Triangles.Count, ParallelQueryExtensions.CreateParallelOptions(default(CancellationToken)), i =>
            {
                Point3 p1 = model.Vertices[model.Triangles[i].V1];
                Point3 p2 = model.Vertices[model.Triangles[i].V2];
                Point3 p3 = model.Vertices[model.Triangles[i].V3];
                mesh[i] = new Face(new List<Point3>() { p1, p2, p3 }, Point3.TriangleNormal(p1, p2, p3), Point3.TriangleArea(p1, p2, p3), i);
            });
            return mesh.ToList();
        }

        private List<SurfaceSample> GenerateOrientFromMesh(List<Face> mesh, int topN)
        {
            // Normals are rounded to four decimals so that faces on one flat region group
            // together. Each group's area is summed, and the topN largest groups become candidates
            // that carry that area.
            return mesh.Select(m => new SurfaceSample(new Point3(System.Math.Round(m.Normal.X, 4), System.Math.Round(m.Normal.Y, 4), System.Math.Round(m.Normal.Z, 4)), m.Area)).GroupBy(g => g.GetPosition()).Select(g => new SurfaceSample(g.Key, g.Sum(o => o.Area))).OrderByDescending(g => g.Area).Take(topN).ToList();
        }

        /// <summary>
        /// Returns 26 unit directions: Down, Up, the eight non-centre points of the -1..1 grid at z
        /// = 0, and the same eight at z = -multiplier and z = +multiplier. A larger multiplier
        /// tilts the last sixteen closer to vertical.
        /// </summary>
        private List<SurfaceSample> GenerateOrientations(double tolAngleMultiplier)
        {
            List<SurfaceSample> b = new List<SurfaceSample>()
            {
                new SurfaceSample(Point3.Down, 0),
                new SurfaceSample(Point3.Up, 0)
            };

            //y range -1..0..1
            //x range -1..0..1
            for (int c = -1; c <= 1; c++)
            {
                for (int d = -1; d <= 1; d++)
                {
                    if (c == 0 && d == 0)
                    {
                        continue;
                    }                   
                    b.Add(new SurfaceSample(new Point3(c, d, 0).Normalize(), 0));
                }
            }
            for (int e = -1; e <= 1; e++)
            {
                for (int f = -1; f <= 1; f++)
                {
                    if (e == 0 && f == 0)
                    {
                        continue;
                    }
                    b.Add(new SurfaceSample(new Point3(e, f, -tolAngleMultiplier).Normalize(), 0));
                }
            }
            for (int g = -1; g <= 1; g++)
            {
                for (int h = -1; h <= 1; h++)
                {
                    if (g == 0 && h == 0)
                    {
                        continue;
                    }
                    b.Add(new SurfaceSample(new Point3(g, h, tolAngleMultiplier).Normalize(), 0));
                }
            }

            return b;
        }

        /// <summary>
        /// Keeps each direction unless an earlier kept one matches it under Equals3 with tolerance
        /// sin 1°, about 0.0175. This compares every pair, but there are at most 46 candidates.
        /// </summary>
        private List<SurfaceSample> ClearDuplication(List<SurfaceSample> orients)
        {
            var tolAngle = System.Math.Sin(1D * System.Math.PI / 180D);
            var ret = new List<SurfaceSample>();
            foreach (var o in orients)
            {
                if (!ret.Any(p => o.GetPosition().Equals3(p.GetPosition(), tolAngle)))
                {
                    ret.Add(o);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a rotation matrix with rows u, v and w from axis c and angle d using Rodrigues'
        /// formula. It then records, for every face, the largest and the mean rotated z of its
        /// points, together with the bounding box of all rotated points.
        /// </summary>
        private HullMesh Project(List<Face> mesh, Point3 direction)
        {
            Point3 c;
            double d;
            // Exact Down and Up need a fixed axis because (Y, -X, 0) is zero for vertical vectors.
            // With angle 0, u, v and w become the identity rows.
            if (direction == Point3.Down)
            {
                c = new Point3(1, 0, 0);
                d = System.Math.PI;
            }
            else if (direction == Point3.Up)
            {
                c = new Point3(1, 0, 0);
                d = 0;
            }
            else
            {
                // The angle rises from 0 when Z = 1 to π when Z = -1, matching the Up and Down
                // cases above.
                c = new Point3(direction.Y, -direction.X, 0).Normalize();
                d = System.Math.PI - System.Math.Acos(-direction.Z);
            }

            var u = new Point3(c.X * c.X * (1 - System.Math.Cos(d)) + System.Math.Cos(d),
                                   c.X * c.Y * (1 - System.Math.Cos(d)) - c.Z * System.Math.Sin(d),
                                   c.X * c.Z * (1 - System.Math.Cos(d)) + c.Y * System.Math.Sin(d));

            var v = new Point3(c.Y * c.X * (1 - System.Math.Cos(d)) + c.Z * System.Math.Sin(d),
                               c.Y * c.Y * (1 - System.Math.Cos(d)) + System.Math.Cos(d),
                               c.Y * c.Z * (1 - System.Math.Cos(d)) - c.X * System.Math.Sin(d));

            var w = new Point3(c.Z * c.X * (1 - System.Math.Cos(d)) - c.Y * System.Math.Sin(d),
                               c.Z * c.Y * (1 - System.Math.Cos(d)) + c.X * System.Math.Sin(d),
                               c.Z * c.Z * (1 - System.Math.Cos(d)) + (System.Math.Cos(d)));

            double[] vZ = new double[mesh.Count];
            double[] mZ = new double[mesh.Count];
            var min = new Point3(double.MaxValue, double.MaxValue, double.MaxValue);
            var max = new Point3(double.MinValue, double.MinValue, double.MinValue);
            for (int i = 0; i < mesh.Count; i++)
            {
                double max_z = double.MinValue;
                double sum_z = 0;
                foreach (var p in mesh[i].GetPoints())
                {
                    double new_x = p.DotProduct(u);
                    double new_y = p.DotProduct(v);
                    double new_z = p.DotProduct(w);
                    if (new_x > max.X)
                    {
                        max.X = new_x;
                    }
                    if (new_x < min.X)
                    {
                        min.X = new_x;
                    }
                    if (new_y > max.Y)
                    {
                        max.Y = new_y;
                    }
                    if (new_y < min.Y)
                    {
                        min.Y = new_y;
                    }
                    if (new_z > max.Z)
                    {
                        max.Z = new_z;
                    }
                    if (new_z < min.Z)
                    {
                        min.Z = new_z;
                    }
                    if (new_z > max_z)
                    {
                        max_z = new_z;
                    }
                    sum_z += new_z;
                }
                // GetMesh gives every face three points, so each mean is taken over three values.
                vZ[i] = max_z;
                mZ[i] = sum_z / mesh[i].GetPoints().Count;
            }

            return new HullMesh(vZ, mZ, min, max);
        }

        /// <summary>
        /// A result fits only if its rotated extent on each axis is no larger than the platform on
        /// that axis; equal counts as fitting.
        /// </summary>
        private bool IsValidResult(HullMesh projection, PlatformSize platformSize)
        {
            return projection.GetSecondPoint().X - projection.GetFirstPoint().X <= platformSize.X && projection.GetSecondPoint().Y - projection.GetFirstPoint().Y <= platformSize.Y && projection.GetSecondPoint().Z - projection.GetFirstPoint().Z <= platformSize.Z;
        }

        private Orientation CalculateOrientation(List<Face> mesh, Point3 direction, HullMesh projection, int angle, bool isResin)
        {
            // A face needs support when its normal, rounded to whole degrees, lies within angle of
            // the reversed direction. For non-resin models, faces whose GetXCoords value is within
            // 0.25 of GetFirstPoint().Z are also excluded.
            var trisValid = mesh.Where(m => System.Math.Round(m.Normal.AngleDegree(-direction)) <= angle).Where(o => isResin || projection.GetXCoords()[o.GetIndex()] - projection.GetFirstPoint().Z > 0.25).ToList();
            var ret = new Orientation(direction)
            {
                Bottom = System.Math.Round(mesh.Where(o => projection.GetXCoords()[o.GetIndex()] - projection.GetFirstPoint().Z <= 0.25).Sum(o => o.Area), 2)
            };
            ret.SetSupportArea(System.Math.Round(trisValid.Sum(o => o.Area), 2));
            // Each supported face's area is weighted by its GetYCoords height above
            // GetFirstPoint().Z. Resin models always score 0 here, so the volume-first query is
            // decided by its tie-breakers.
            ret.SetSupportVolume(isResin ? 0 : System.Math.Round(trisValid.Sum(o => o.Area * (projection.GetYCoords()[o.GetIndex()] - projection.GetFirstPoint().Z)), 2));
            // Mixed is the extent along rotated Z, rounded to two decimals.
            ret.SetMixed(System.Math.Round(projection.GetSecondPoint().Z - projection.GetFirstPoint().Z, 2));
            return ret;
        }
    }
}
