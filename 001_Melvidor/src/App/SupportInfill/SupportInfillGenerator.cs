/*
 * Builds and fills support toolpaths for each island of a layer in two steps. Deselect insets each
 * section's primary paths, appends concentric contour rings to the infill section's support
 * regions and sets the secondary paths that Draw reads, so it must run first on a layer. Draw
 * fills the top, wall and bottom sections with snake infill and insets the infill section again.
 * It can also carve a small-width band out of that section, fill the band with its own filler and
 * append those paths to the infill fill. Every Buffer call scales its configuration distance by
 * 1e7 into polygon coordinates.
 */
using PrintMaterialEstimation;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Slicing.Session;
using Drawing;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Layering;
using LongGeometry;
using NestingFill;
using Printing.Enums;
using Printing.Plates;
using PolygonSets;
using Slicing.SkeletonInfill;
using TileGrid;

namespace App.SupportInfill
{
    public abstract class SupportInfillGenerator : IDrawable
    {
        protected float ClipperScale;

        protected readonly Melvidor.Configuration.Configuration PrintConfig;
        private readonly bool generateFlatSupport;

        protected TileLattice InfillPattern;
        /// <summary>
        /// True when SS_SmallMinWidth is positive. It is read once in the constructor, makes
        /// Deselect inset the last ring by zero and turns on Draw's small-band step.
        /// </summary>
        private readonly bool generateSmallOffset;

        
        public abstract void Select(Layer layer);

        public virtual bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Prepares every island for Draw. Support regions are only appended to, so each call adds
        /// the rings again.
        /// </summary>
        public void Deselect(Layer layer)
        {
            // With SUPPORT_LITE the wall outline is not inset.
            float spacing = PrintConfig.SUPPORT_LITE ? 0f : PrintConfig.SB_InfillOffset;
            foreach (Island island in layer.GetSegments())
            {
                //Contour
                if (island.PrintContour)
                {
                    // On layer 0 with EnableFirstLayer the ring pitch is the increment times the
                    // first-layer ratio, e.g. 0.4 × 1.5 = 0.6.
                    float minWidth =
                        (layer.GetLayerIndex() == 0) && PrintConfig.EnableFirstLayer ? 
                         PrintConfig.SS_InfillIncrement * PrintConfig.FL_InfillIncrementSupportRatio :
                         PrintConfig.SS_InfillIncrement;
                    PolygonSet tmpIP1 = PolygonExtensions.Buffer(island.InfillSection.GetPrimaryPaths(), -PrintConfig.SS_ContourOffset * 1e7f, PlateShape.Miter);
                    island.InfillSection.GetSupportRegions().Add(tmpIP1);
                    // Adds SS_ContourQuantity − 1 rings, each one pitch inside the corner-smoothed
                    // previous ring, so a quantity of 3 gives three rings and 0 or 1 gives only
                    // the outer one.
                    for (int i = 1; i < PrintConfig.SS_ContourQuantity; i++)
                    {
                        tmpIP1 = PolygonExtensions.SmoothCorners(PolygonExtensions.Buffer(tmpIP1, -minWidth * 1e7f, PlateShape.Miter), 1.99 * PrintConfig.SS_ContourOffset);
                        island.InfillSection.GetSupportRegions().Add(tmpIP1);
                    }

                    // With small offset on, the last ring becomes the inner boundary unchanged;
                    // otherwise it is inset half a pitch, e.g. 0.2 × 1e7 = 2,000,000 units.
                    minWidth = generateSmallOffset ? 0 : minWidth * 0.5f;
                    // The inner contour is set to an empty set whenever contour rings exist. The
                    // buffered last ring is used only when GetHasSupport() is false.
                    island.InfillSection.SetSecondaryPaths(island.InfillSection.GetHasSupport() 
                        ? new PolygonSet(0) 
                        : PolygonExtensions.Buffer(Enumerable.Last<PolygonSet>(island.InfillSection.GetSupportRegions()), -minWidth * 1e7f, PlateShape.Miter));
                }
                else
                {
                    // Without contour rings the whole primary outline is the infill area and no
                    // regions are added.
                    island.InfillSection.SetSecondaryPaths(island.InfillSection.GetPrimaryPaths());
                }

                //Surface
                island.TopSection.SetContourPoints(island.TopSection.GetPrimaryPaths());
                // Each surface section keeps its outline as contour points and gets an inset
                // secondary path for Draw to fill; the bottom uses the outer ring's offset only
                // when contours print.
                island.TopSection.SetSecondaryPaths(PolygonExtensions.Buffer(
                    island.TopSection.GetContourPoints(), -PrintConfig.SG_InfillOffset * 1e7f, PlateShape.Miter));
                island.WallSection.SetContourPoints(island.WallSection.GetPrimaryPaths());
                island.WallSection.SetSecondaryPaths(PolygonExtensions.Buffer(
                    island.WallSection.GetContourPoints(), -spacing * 1e7f, PlateShape.Miter));
                island.BottomSection.SetContourPoints(island.PrintContour
                    ? PolygonExtensions.Buffer(island.BottomSection.GetPrimaryPaths(), -PrintConfig.SS_ContourOffset * 1e7f, PlateShape.Miter)
                    : island.BottomSection.GetPrimaryPaths());
                island.BottomSection.SetSecondaryPaths(PolygonExtensions.Buffer(
                    island.BottomSection.GetContourPoints(), -PrintConfig.SBT_InfillOffset * 1e7f, PlateShape.Miter));
            }
        }
        
        
        protected SupportInfillGenerator(Melvidor.Configuration.Configuration config, bool generateFlat)
        {
            ClipperScale = 1e6f;
            PrintConfig = config;
            generateFlatSupport = generateFlat;
            generateSmallOffset = PrintConfig.SS_SmallMinWidth > 0;
            InfillPattern = new TileLattice(
                PrintConfig.SG_InfillRotate,
                PrintConfig.SG_InfillIncrement,
                PrintConfig.SB_InfillRotate,
                PrintConfig.SB_InfillIncrement);
        }

        /// <summary>
        /// Reads the secondary paths and support regions set by Deselect. The infill section is
        /// inset again on every call, so a second call on the same layer shrinks it twice. isfl
        /// picks the top section's pitch, while the small band tests layer index 0.
        /// </summary>
        public void Draw(Layer layer, bool isfl, ISlicingSession genSupport)
        {
            foreach (Island island in layer.GetSegments())
            {
                float minWidth = PrintConfig.EnableFirstLayer && isfl
                    ? PrintConfig.SS_InfillIncrement * PrintConfig.FL_InfillIncrementSupportRatio
                    : PrintConfig.SG_InfillIncrement;
                float rotate = PrintConfig.SG_InfillRotate;

                island.TopSection.Fill =
                    global::Infill.Snake.SnakeInfill.Fill(
                    island.TopSection.GetSecondaryPaths(), minWidth, true, rotate, PrintConfig, false, false, false, ContourType.Unknown, 0d
                    );

                rotate = PrintConfig.SB_InfillRotate;
                if (generateFlatSupport)
                {
                    switch (layer.GetLayerIndex() % 4)
                    {
                        case 0: rotate = PrintConfig.SB_InfillRotate; break;
                        case 1: rotate = PrintConfig.SB_InfillRotate + 45; break;
                        case 2: rotate = PrintConfig.SB_InfillRotate + 90; break;
                        case 3: rotate = PrintConfig.SB_InfillRotate + 135; break;
                        default: throw new ArgumentException();
                    }
                }

                island.WallSection.Fill =
                    global::Infill.Snake.SnakeInfill.Fill(
                    island.WallSection.GetSecondaryPaths(), PrintConfig.SB_InfillIncrement, true, rotate, PrintConfig, generateFlatSupport, false, false, ContourType.Unknown, 0d
                    );
                island.BottomSection.Fill =
                    global::Infill.Snake.SnakeInfill.Fill(
                    island.BottomSection.GetSecondaryPaths(), PrintConfig.SBT_InfillIncrement, true, PrintConfig.SBT_InfillRotate, PrintConfig, generateFlatSupport, false, false, ContourType.Unknown, 0d
                    );

                // This inset comes before the small-band step, which works from the already inset
                // region.
                island.InfillSection.SetSecondaryPaths(PolygonExtensions.Buffer(island.InfillSection.GetSecondaryPaths(), -PrintConfig.SS_InfillOffset * 1e7f, PlateShape.Miter));
                List<List<PathSegment>> teeth = new List<List<PathSegment>>();

                if (generateSmallOffset)
                {
                    PolygonSet polygonsUnion = new PolygonSet(0);
                    // 根据层数递增偏移
                    float SBdiff = (layer.GetLayerIndex() == 0 && PrintConfig.EnableFirstLayer
                        ? PrintConfig.SS_InfillIncrement * PrintConfig.FL_InfillIncrementSupportRatio
                        : PrintConfig.SS_InfillIncrement);

                    float diff = SBdiff * 1e7f;

                    // 获取当前层的所有支撑区域并扩展offset
                    if (island.InfillSection.GetSupportRegions().Count > 0)
                    {
                        PolygonSet first = Enumerable.First<PolygonSet>(island.InfillSection.GetSupportRegions());
                        // E.g. increment 0.4 and offset 0.1 give diff 4,000,000 and offset
                        // 6,000,000; each next ring grows by 6,100,000 before subtraction and the
                        // remainder shrinks by 3,000,000.
                        float offset = diff + PrintConfig.SS_InfillOffset * 1e7f * 2f;
                        for (int i = 1; i < island.InfillSection.GetSupportRegions().Count; i++)
                        {
                            PolygonSet second = island.InfillSection.GetSupportRegions()[i];
                            PolygonSet tmptmp = PolygonExtensions.Difference(first, PolygonExtensions.Buffer(second, offset+100000, PlateShape.Miter), Clipper2Lib.FillRule.NonZero);

                            polygonsUnion = PolygonExtensions.Intersect(polygonsUnion, PolygonExtensions.Buffer(tmptmp, -offset*0.5, PlateShape.Miter), Clipper2Lib.FillRule.NonZero);
                            first = island.InfillSection.GetSupportRegions()[i];
                        }
                    }

                    // 计算实际应用的扩展值
                    float actExpand = Math.Max(PrintConfig.SS_SmallMaxWidth, SBdiff + PrintConfig.SS_InfillOffset * 2.0f);
                    // actExpand is the larger of SS_SmallMaxWidth and a pitch plus two offsets,
                    // e.g. max(0.5, 0.4 + 0.2) = 0.6; half goes to the contact expansion and all
                    // of it to the small-band filler.
                    float simplDistance = PrintConfig.SimplifyPolygonSupport * 1e7f; // 用于简化多边形的距离阈值

                    // 获取支撑接触区域并扩展
                    PolygonSet supportContact = PolygonGeometry.PolygonExtensions.OffsetAndSimplify(island.InfillSection.GetSecondaryPaths(), actExpand / 2.0f, simplDistance);

                    // 合并扩展后的多边形和支撑接触区域
                    polygonsUnion = PolygonExtensions.Intersect(polygonsUnion, supportContact, Clipper2Lib.FillRule.NonZero);


                    polygonsUnion =  // 简化多边形,移除小于最小宽度的特征
                    GeometryExtensions.Smooth(
                        PolygonExtensions.SmoothCorners(polygonsUnion, PrintConfig.SS_SmallMinWidth),
                        simplDistance
                    );

                    // The main area loses half a pitch and then the small band, so the two fills
                    // cover separate areas.
                    island.InfillSection.SetSecondaryPaths(PolygonExtensions.Buffer(island.InfillSection.GetSecondaryPaths(), -diff * 0.5, PlateShape.Miter));

                    island.InfillSection.SetSecondaryPaths(
                        GeometryExtensions.Smooth(
                            PolygonExtensions.Difference(island.InfillSection.GetSecondaryPaths(), polygonsUnion, Clipper2Lib.FillRule.NonZero),
                            simplDistance
                        )
                    );

                    // Any exception here is discarded and teeth stays empty, so the island still
                    // gets its main infill.
                    try
                    {
                        InfillGenerator snakeFiller = new InfillGenerator(
                            PrintConfig.InfillMinimalSnakeLength, actExpand, ContourType.SupportInterfaceSmall);
                        teeth = snakeFiller.Fill(polygonsUnion, PrintConfig.SBT_InfillRotate);
                    }
                    catch
                    {
                    }
                }

                INestingFiller generator = global::Infill.Snake.SnakeInfill.CreateInfillForRole(ContourType.SupportInterfaceInfill, genSupport.Settings, layer.GetLayerIndex());
                island.InfillSection.Fill = generator.Fill(island.InfillSection.GetSecondaryPaths(), PrintConfig.SS_InfillRotate);
                island.InfillSection.Fill.AddRange(teeth);
            }
        }

        /// <summary>
        /// Keeps segments whose midpoint, scaled by 1e7, lies inside expandPolygon, e.g.
        /// (1,2)–(3,4) is tested at (20,000,000, 30,000,000). Null gives null. The PLINQ query is
        /// lazy and unordered, so it runs on enumeration and may not keep input order.
        /// </summary>
        protected IEnumerable<PathSegment> FilterOutsidePolygons(PolygonSet expandPolygon, IEnumerable<PathSegment> teeth)
        {
            if(teeth == null)
            {
                return null;
            }
            return teeth.AsParallel().Where(t => PolygonGeometry.PolygonExtensions.IsPointInsidePaths(expandPolygon, new LongPair((t.StartPoint.X + t.EndPoint.X) / 2.0 * 1e7, (t.StartPoint.Y + t.EndPoint.Y) / 2.0 * 1e7)));
        }
    }
}
