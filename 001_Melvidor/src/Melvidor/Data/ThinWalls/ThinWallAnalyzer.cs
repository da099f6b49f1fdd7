using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Melvidor.Data
{
    /// <summary>
    /// Finds the thin walls of a model. The wall behind each triangle is measured from the
    /// triangle's centre along its inward normal to the nearest other surface, and held against
    /// the thickness asked for: the XY threshold for side walls, the layer height for walls lying
    /// flat (their normal nearer Z than the plate). Thinner is SMALLER_THAN_SPECIFIED, up to the
    /// nozzle offset more is SPECIFIED, the rest (and a wall with nothing behind it) OTHER.
    /// </summary>
    public class ThinWallAnalyzer
    {
        private readonly Model3 _model;
        private readonly Action<int> _progress;
        private readonly CancellationToken _cancellationToken;
        private readonly float _xyThreshold;
        private readonly float _layerHeight;
        private readonly float _nozzleOffset;

        /// <param name="serialNumber">The installation the analysis runs for; the measuring does not use it.</param>
        public ThinWallAnalyzer(Model3 model, Action<int> progress, CancellationToken cancellationToken, string serialNumber, float xyThreshold, float layerHeight, float nozzleOffset)
        {
            _model = model;
            _progress = progress;
            _cancellationToken = cancellationToken;
            _xyThreshold = xyThreshold;
            _layerHeight = layerHeight;
            _nozzleOffset = nozzleOffset;
        }

        /// <summary>
        /// An unrepaired or empty mesh has no inside to measure, and a stopped run ends: both
        /// return SERVICESTATE_RETURNVALUE_WARNING_CANCELED.
        /// </summary>
        public ThinWallResult DoDetectThinWalls()
        {
            ThinWallResult result = new ThinWallResult { mesh = _model, corrects = new WallCell[_model.Triangles.Count], returnValue = ResultCode.ServiceStateReturnValue.SERVICESTATE_RETURNVALUE_WARNING_CANCELED };
            if (_model.Unrepaired || _model.Triangles.Count == 0)
            {
                return result;
            }

            Point3[][] triangles = _model.Triangles.Select(t => new[] { _model.Vertices[t.V1], _model.Vertices[t.V2], _model.Vertices[t.V3] }).ToArray();
            // Only surfaces within the limit of a wall can make it thin, so the triangles are sorted
            // into cubes at least that large and each wall looks at the cubes around it. The cubes
            // grow with the triangles, so that no triangle falls into too many of them.
            double[] extents = triangles.Select(t => new[] { t.Max(p => p.X) - t.Min(p => p.X), t.Max(p => p.Y) - t.Min(p => p.Y), t.Max(p => p.Z) - t.Min(p => p.Z) }.Max()).ToArray();
            double cell = new[] { Math.Max(_xyThreshold, _layerHeight) + _nozzleOffset, 0.01, extents.Average(), extents.Max() / 16 }.Max();
            Dictionary<(long, long, long), List<int>> grid = new Dictionary<(long, long, long), List<int>>();
            for (int i = 0; i < triangles.Length; i++)
            {
                foreach ((long, long, long) key in Cells(triangles[i], 0, cell))
                {
                    if (!grid.TryGetValue(key, out List<int> list))
                    {
                        grid[key] = list = new List<int>();
                    }
                    list.Add(i);
                }
            }

            int reported = -1;
            for (int i = 0; i < triangles.Length; i++)
            {
                if (_cancellationToken.IsCancellationRequested)
                {
                    return result;
                }

                result.corrects[i] = Measure(triangles, i, grid, cell);
                int progress = (i + 1) * 100 / triangles.Length;
                if (progress != reported)
                {
                    _progress?.Invoke(reported = progress);
                }
            }

            result.returnValue = ResultCode.ServiceStateReturnValue.SERVICESTATE_RETURNVALUE_NONE;
            return result;
        }

        /// <summary>
        /// The cubes of the given size that the points' box, grown by margin, reaches.
        /// </summary>
        private static IEnumerable<(long, long, long)> Cells(Point3[] points, double margin, double cell)
        {
            long Low(Func<Point3, double> axis) => (long)Math.Floor((points.Min(axis) - margin) / cell);
            long High(Func<Point3, double> axis) => (long)Math.Floor((points.Max(axis) + margin) / cell);
            for (long x = Low(p => p.X); x <= High(p => p.X); x++)
                for (long y = Low(p => p.Y); y <= High(p => p.Y); y++)
                    for (long z = Low(p => p.Z); z <= High(p => p.Z); z++)
                        yield return (x, y, z);
        }

        private WallCell Measure(Point3[][] triangles, int index, Dictionary<(long, long, long), List<int>> grid, double cell)
        {
            Point3[] triangle = triangles[index];
            Point3 normal = Point3.TriangleNormal(triangle[0], triangle[1], triangle[2]);
            Point3 center = Point3.TriangleCenter(triangle[0], triangle[1], triangle[2]);
            double specified = Math.Abs(normal.Z) > Math.Sqrt(0.5) ? _layerHeight : _xyThreshold;
            double limit = specified + _nozzleOffset;
            Point3 inward = -normal;

            double thickness = double.MaxValue;
            foreach ((long, long, long) key in Cells(new[] { center }, limit, cell))
            {
                if (!grid.TryGetValue(key, out List<int> near))
                {
                    continue;
                }

                foreach (int j in near)
                {
                    // A hit at the centre itself is a neighbour's edge met by rounding, not a wall.
                    Point3 hit = j == index ? null : Point3.TriangleRayIntersect(triangles[j][0], triangles[j][1], triangles[j][2], center, inward);
                    if (hit != null && hit.Distance(center) > 1e-6)
                    {
                        thickness = Math.Min(thickness, hit.Distance(center));
                    }
                }
            }

            return thickness < specified ? WallCell.SMALLER_THAN_SPECIFIED : thickness < limit ? WallCell.SPECIFIED : WallCell.OTHER;
        }
    }
}
