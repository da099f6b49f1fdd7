/*
 * Contract for viewport state: read-only offset, zoom, rotation and lock flag, plus a polygon
 * snapshot per layer ID, a zoom step and a scale computed from a Configuration.
 */
using PolygonPaths;
using Polygons;
using WasteTowerPlanning;
using Melvidor.Configuration;

namespace ViewportSettings
{
    public interface IViewportSettings
    {
        double OffsetX { get; }
        double OffsetY { get; }
        double Zoom { get; }
        double Rotation { get; }
        bool IsLocked { get; }
        Polygon2 GetSnapshot(long layerId);
        /// <summary>
        /// count is nullable, so callers may pass null for it.
        /// </summary>
        void ApplyZoom(float zoom, int layer, int? count, WasteTowerGenerator.PlanningState state);
        float ComputeScale(Configuration configuration);
    }
}
