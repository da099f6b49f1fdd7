/*
 * Turns one slice's polygons into nested inset shells and the band they cover. GenerateContours
 * normalizes the stored polygons and insets them by the SL offset. It then insets each later shell
 * from the previous one by the IV offset. Finally it subtracts a further SL inset of the innermost
 * shell from the outline to form FinalContours.
 */
using LongGeometry;
using LegacyClipping;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Configuration;

namespace ContourSlicing
{
    public class ShellContourSlicer : MeshSlicing.SliceModelBase
    {
        public int ContourIndex { get; set; }

        public List<List<List<LongPair>>> ShellLayers { get; set; }

        public List<List<LongPair>> FinalContours { get; set; }

        public ShellContourSlicer(List<List<LongPair>> a, float b, Melvidor.Configuration.Configuration c)
            : base(b, c)
        {
            SetPolygons(a);
        }

        public void GenerateContours()
        {
            ShellLayers = new List<List<List<LongPair>>>();
            // Config values are multiplied by 10000000 before use as distances on the integer
            // LongPair paths.
            float a = GetConfiguration().SL_ContourOffset * 10000000f;
            float b = GetConfiguration().IV_ContourOffset * 10000000f;
            float c = GetConfiguration().SimplifyPolygonModel * 10000000f;

            SetPolygons(SpatialListExtensions.PolylineExtensions.TransformPolylines(ListComparison.Classic.PolygonListComparers.Normalize(GetPolygons()), c, GetConfiguration().SL_ContourOffset, false));

            List<List<LongPair>> firstShell = SpatialListExtensions.PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(GetPolygons(), 0f - a, JoinKind.JoinKind.Miter), c, GetConfiguration().SL_ContourOffset, false);
            ShellLayers.Add(firstShell);

            // With SHELL_PERIMETER_COUNT 3, the layers sit at insets a, a+b and a+2b from the
            // outline. A count of 1 or less leaves only the first shell.
            for (int i = 1; i < GetConfiguration().SHELL_PERIMETER_COUNT; i++)
            {
                ShellLayers.Add(SpatialListExtensions.PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(ShellLayers[i - 1], 0f - b, JoinKind.JoinKind.Miter), c, GetConfiguration().SL_ContourOffset, false));
            }


            List<List<LongPair>> lastInset = SpatialListExtensions.PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(ShellLayers.Last(), 0f - a, JoinKind.JoinKind.Miter), c, GetConfiguration().SL_ContourOffset, false);
            // Continuing that example, lastInset lies 2a+2b inside the outline, so the difference
            // keeps the band between the outline and that inset.
            FinalContours = SpatialListExtensions.PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Difference(GetPolygons(), lastInset, FillKind.ClipFillType.NonZero, FillKind.ClipFillType.NonZero), c, GetConfiguration().SL_ContourOffset, false);
        }

        public ShellContourSlicer Copy()
        {
            ShellContourSlicer obj = new ShellContourSlicer(GetPolygons(), Z, GetConfiguration());
            // These are reference assignments, so the copy and the original share the same shell
            // and contour lists.
            obj.ShellLayers = ShellLayers;
            obj.FinalContours = FinalContours;
            obj.ContourIndex = ContourIndex;
            return obj;
        }
    }
}
