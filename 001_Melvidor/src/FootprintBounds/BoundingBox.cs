/*
 * Computes the flat extent of a set of resin layers and derives its size and center from the
 * minimum and maximum corners. The layer constructor finds each layer's bounds in parallel from
 * the integer bounds of its contours. It then merges those bounds in order and divides the result
 * by 1e7 to get double coordinates. Z is zero in all four points.
 */
using ItemKind;
using System;
using System.Linq;
using System.Threading.Tasks;
using LayerSerialization;
using LongGeometry;
using PolygonGeometry;

namespace FootprintBounds
{
    public readonly struct BoundingBox
    {
        public readonly Melvidor.Data.Point3 Min;
        public readonly Melvidor.Data.Point3 Max;
        public readonly Melvidor.Data.Point3 Size;
        public readonly Melvidor.Data.Point3 Center;

        /// <summary>
        /// Size and Center use only X and Y, so their Z stays zero whatever min and max hold.
        /// </summary>
        public BoundingBox(Melvidor.Data.Point3 min, Melvidor.Data.Point3 max)
        {
            Min = min;
            Max = max;
            Size = new Melvidor.Data.Point3(Max.X - Min.X, Max.Y - Min.Y, 0);
            Center = new Melvidor.Data.Point3((Size.X / 2.0) + Min.X, (Size.Y / 2.0) + Min.Y, 0);
        }

        public BoundingBox(LayerRecord[] resinLayers)
        {
            var mins = new Melvidor.Data.Point3[resinLayers.Length];
            var maxs = new Melvidor.Data.Point3[resinLayers.Length];

            // Each iteration writes only its own slot i of mins and maxs, so the parallel loop
            // needs no locking.
            Parallel.For(0, resinLayers.Length, i =>
            {
                // Raft contours are kept only when the layer has both a Contour and a Raft; a
                // layer with rafts but no Contour has its rafts filtered out.
                bool includeRaft = resinLayers[i].Contours.Any(tp => tp.Type() == ContourKind.Contour) &&
                                   resinLayers[i].Contours.Any(tp => tp.Type() == ContourKind.Raft);

                var points = resinLayers[i].Contours
                    .Where(tp => includeRaft || tp.Type() != ContourKind.Raft)
                    .Select(tp => PolygonExtensions.BoundsOfPaths(tp))
                    .ToList();

                // The seeds sit at the extremes so the first bounds replace them. A layer with no
                // kept contours leaves mins[i] at long.MaxValue and maxs[i] at long.MinValue,
                // which the merge below never picks.
                var min = new LongPair(long.MaxValue, long.MaxValue);
                var max = new LongPair(long.MinValue, long.MinValue);

                foreach (var p in points)
                {
                    if (min.First > p.Item1.First) min.First = p.Item1.First;
                    if (min.Second > p.Item1.Second) min.Second = p.Item1.Second;
                    if (max.First < p.Item2.First) max.First = p.Item2.First;
                    if (max.Second < p.Item2.Second) max.Second = p.Item2.Second;
                }

                mins[i] = new Melvidor.Data.Point3(min.First, min.Second, 0);
                maxs[i] = new Melvidor.Data.Point3(max.First, max.Second, 0);
            });

            // With no layers, or no kept contours in any layer, Min and Max keep these seeds and
            // are scaled as they are.
            Min = new Melvidor.Data.Point3(long.MaxValue, long.MaxValue, 0);
            Max = new Melvidor.Data.Point3(long.MinValue, long.MinValue, 0);
            for (int i = 0; i < resinLayers.Length; i++)
            {
                if (mins[i].X < Min.X)
                {
                    Min.X = mins[i].X;
                }

                if (mins[i].Y < Min.Y)
                {
                    Min.Y = mins[i].Y;
                }

                if (maxs[i].X > Max.X)
                {
                    Max.X = maxs[i].X;
                }

                if (maxs[i].Y > Max.Y)
                {
                    Max.Y = maxs[i].Y;
                }
            }

            // Scaling comes after merging. For example, a Min.X of 25,000,000 and a Max.X of
            // 75,000,000 become 2.5 and 7.5, giving Size.X 5 and Center.X 5.
            Min = new Melvidor.Data.Point3((double)Min.X / 1e7, (double)Min.Y / 1e7, 0);
            Max = new Melvidor.Data.Point3((double)Max.X / 1e7, (double)Max.Y / 1e7, 0);
            Size = new Melvidor.Data.Point3(Max.X - Min.X, Max.Y - Min.Y, 0);
            Center = new Melvidor.Data.Point3((Size.X / 2.0) + Min.X, (Size.Y / 2.0) + Min.Y, 0);
        }
    }
}
