using System;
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
            int reported = -1;
            for (int i = 0; i < triangles.Length; i++)
            {
                if (_cancellationToken.IsCancellationRequested)
                {
                    return result;
                }

                result.corrects[i] = Measure(triangles, i);
                int progress = (i + 1) * 100 / triangles.Length;
                if (progress != reported)
                {
                    _progress?.Invoke(reported = progress);
                }
            }

            result.returnValue = ResultCode.ServiceStateReturnValue.SERVICESTATE_RETURNVALUE_NONE;
            return result;
        }

        private WallCell Measure(Point3[][] triangles, int index)
        {
            Point3[] triangle = triangles[index];
            Point3 normal = Point3.TriangleNormal(triangle[0], triangle[1], triangle[2]);
            Point3 center = Point3.TriangleCenter(triangle[0], triangle[1], triangle[2]);
            double specified = Math.Abs(normal.Z) > Math.Sqrt(0.5) ? _layerHeight : _xyThreshold;
            double limit = specified + _nozzleOffset;
            Point3 inward = -normal;

            double thickness = double.MaxValue;
            for (int j = 0; j < triangles.Length; j++)
            {
                Point3[] other = triangles[j];
                // Surfaces farther away than the limit in any axis cannot make the wall thin.
                if (j == index || other.All(p => p.X < center.X - limit) || other.All(p => p.X > center.X + limit)
                    || other.All(p => p.Y < center.Y - limit) || other.All(p => p.Y > center.Y + limit)
                    || other.All(p => p.Z < center.Z - limit) || other.All(p => p.Z > center.Z + limit))
                {
                    continue;
                }

                Point3 hit = Point3.TriangleRayIntersect(other[0], other[1], other[2], center, inward);
                if (hit != null)
                {
                    thickness = Math.Min(thickness, hit.Distance(center));
                }
            }

            return thickness < specified ? WallCell.SMALLER_THAN_SPECIFIED : thickness < limit ? WallCell.SPECIFIED : WallCell.OTHER;
        }
    }
}
