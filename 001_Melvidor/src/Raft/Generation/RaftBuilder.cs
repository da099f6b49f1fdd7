/*
 * Builds the stack of raft layers that sits under a print. The areas of up to three supports and
 * their scaffolds are united into one base outline. That outline is enlarged and united with the
 * printer's valid area, then turned into layers. BuildRaft first creates a base layer, a grid
 * layer that reuses the base outline, and a surface layer, all in parallel. It then fills them in
 * parallel into the shared Surfaces array, with each task writing its own index range: base and
 * insulation layers first, grid layers next, surface layers last. GetLayerQuantities supplies the
 * counts and must run before the array is sized.
 */
using Clipping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Slicing.Session;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Infill.Snake;
using Raft.Layers;
using PrintInfill;
using Printing.Enums;
using Printing.Plates;
using PolygonSets;
using ShapeKinds;

namespace Raft.Generation
{
    /// <summary>
    /// Holds the session and two areas computed once in the constructor; Surfaces is replaced by
    /// every BuildRaft call.
    /// </summary>
    public class RaftBuilder
    {
        // Validation settings
        private readonly Polygon2 printerArea;
        /// <summary>
        /// The printer area intersected with the platform label polygon; used instead of
        /// printerArea when extra space for the waste tower is requested.
        /// </summary>
        private readonly PolygonSet combinedArea;
        /// <summary>
        /// Index 0 holds the first base layer and the last index the last surface layer.
        /// </summary>
        private Layer[] surfaces;

        // Settings
        private readonly ISlicingSession project;

        public Layer[] Surfaces
        {
            get { return surfaces; }
            set { surfaces = value; }
        }

        public RaftBuilder(ISlicingSession a)
        {
            project = a;

            // Init validation parameters
            printerArea = Project.Printer.CreateDualBuildArea(a.Settings.PrintingProfile, true);
            // Both operands are wrapped in single-polygon sets so the intersection can run with
            // the NonZero fill rule.
            combinedArea = PolygonExtensions.Intersect(new PolygonSet(0) { printerArea }, new PolygonSet(0) { Project.Printer.GetPlatformSizeLabelData(a.Configuration) }, Clipper2Lib.FillRule.NonZero);
        }

        public ISlicingSession Project
        {
            get { return project; }
        }

        /// <summary>
        /// Virtual so a derived builder can pick a different raft area and pass a separate surface
        /// area to BuildRaft.
        /// </summary>
        public virtual void Generate(List<InfillGenerator> supports, List<Layering.Layer> rcSupports, Polygon2 baseSurfaceArea = null, bool? additionalSpaceForWasteTower = false)
        {
            // Only the first three supports contribute; see UnionRaftAreas.
            PolygonSet baseSurface = UnionRaftAreas(supports, rcSupports); // Get base surface

            // Clip raft surface area to allow printer head reach
            PolygonSet raftArea = baseSurface;


            // Optional limit; without it the raft keeps the whole united support base.
            if (baseSurfaceArea != null)
                raftArea = PolygonExtensions.Intersect(raftArea, new PolygonSet(0) { baseSurfaceArea }, Clipper2Lib.FillRule.NonZero);

            // A null flag is treated as false.
            BuildRaft(raftArea, additionalSpaceForWasteTower ?? false);
        }

        /// <summary>
        /// When raftSurfaceArea is given, it shapes only the surface layers; the base and grid
        /// layers always use raftArea.
        /// </summary>
        public void BuildRaft(PolygonSet raftArea, bool additionalSpaceForWasteTower, PolygonSet raftSurfaceArea = null)
        {
            // Raft parts quantity
            int R1_Quantity, R2_Quantity, RG_Quantity, RS_Quantity;
            // The returned sum can stay above RaftLayers when every trimmable count is already 1.
            int sum_Quantity = GetLayerQuantities(out R1_Quantity, out R2_Quantity, out RG_Quantity, out RS_Quantity);
            // The fill methods below write into this array by index, so it must be sized before
            // they start.
            Surfaces = new Layer[sum_Quantity];

            Layer raftBase = null;
            Layer raftGrid = null;
            Layer raftSurface = null;

            // Create raft objects
            Task.WaitAll(
                                // Perform tasks
                                Task.Factory.StartNew(() =>
                                {
                                    // The surface depth is the base height plus one slice for each
                                    // configured grid and insulation layer, plus one more slice.
                                    // Example: RB_Height 0.3, SliceThickness 0.1, RG_Quantity 2
                                    // and R2_Quantity 1 give 0.3 + 0.1 * 4 = 0.7.
                                    raftSurface = CreateRaftSurface(raftSurfaceArea ?? raftArea, Project.Configuration.RS_Enlarge, Project.Configuration.RB_Height + Project.Configuration.SliceThickness * (Project.Configuration.RG_Quantity + Project.Configuration.R2_Quantity + 1), additionalSpaceForWasteTower);
                                }),
                                Task.Factory.StartNew(() =>
                                {
                                    // The grid is set up in the same task because it reads
                                    // raftBase, which must exist first.
                                    raftBase = CreateRaftSurface(raftArea, Project.Configuration.RB_RG_Enlarge, Project.Configuration.RB_Height, additionalSpaceForWasteTower);
                                    // The grid takes the base depth, so both use RB_Height.
                                    raftGrid = new Layer(raftBase.Depth);
                                    raftGrid.Position = PolygonGeometry.PolygonExtensions.CopyPaths(raftBase.Position);
                                })
                            );

                            // Runs only after both tasks above finish, because the fills need the
                            // layers. The three fills write disjoint ranges of Surfaces. Example:
                            // counts 1, 1, 2 and 3 give base 0-1, grid 2-3 and surface 4-6.
                            Task.WaitAll(
                                // Perform tasks
                                Task.Factory.StartNew(() =>
                                {
                                    // Surface layers start after all base, insulation and grid
                                    // layers.
                                    FillSurfaceLayers(raftSurface, R1_Quantity + R2_Quantity + RG_Quantity, RS_Quantity);
                                }),
                                Task.Factory.StartNew(() =>
                                {
                                    FillGridLayers(raftGrid, R1_Quantity + R2_Quantity, RG_Quantity);
                                }),
                                Task.Factory.StartNew(() =>
                                {
                                    FillBaseLayers(raftBase, R1_Quantity, R2_Quantity);
                                })
                            );
        }


        /// <summary>
        /// R1 is always 1. If the configured total is below RaftLayers, the surface count absorbs
        /// the difference. If it is above, counts are trimmed one at a time, surface first, then
        /// grid, then insulation, while the count being trimmed is above 1. Example: R2 2, RG 2, RS
        /// 3 with RaftLayers 5: RS drops to 1, then RG drops to 1, for a total of 5.
        /// </summary>
        private int GetLayerQuantities(out int R1_Quantity, out int R2_Quantity, out int RG_Quantity, out int RS_Quantity)
        {
            R1_Quantity = 1;
            R2_Quantity = Project.Configuration.R2_Quantity;
            RG_Quantity = Project.Configuration.RG_Quantity;
            RS_Quantity = Project.Configuration.RS_Quantity;

            // Check raft layers
            if (R1_Quantity + R2_Quantity + RG_Quantity + RS_Quantity < Project.Settings.RaftLayers)
            {
                // Example: configured counts 1, 1, 1, 1 with RaftLayers 6 give RS 3.
                RS_Quantity = Project.Settings.RaftLayers - (R1_Quantity + R2_Quantity + RG_Quantity);
            }
            else
            {
                while (R1_Quantity + R2_Quantity + RG_Quantity + RS_Quantity > Project.Settings.RaftLayers)
                {
                    // The break ends the loop when nothing can shrink further.
                    if (RS_Quantity > 1)
                        RS_Quantity--;
                    else if (RG_Quantity > 1)
                        RG_Quantity--;
                    else if (R2_Quantity > 1)
                        R2_Quantity--;
                    else
                        break;

                }
            }

            return R1_Quantity + R2_Quantity + RG_Quantity + RS_Quantity;
        }



        /// <summary>
        /// Enlarges area a by b, scaled by 10000000 like every distance in this class, using icw as
        /// the join shape. The result is then united with the valid area and returned as a layer of
        /// depth c.
        /// </summary>
        protected Layer CreateRaftSurface(PolygonSet a, double b, float c, bool additionalSpaceForWasteTower, PlateShape icw = PlateShape.Round)
        {
            SupportBuilder stack = new SupportBuilder(2000000, 2000000, false, false);

            stack.AddPaths(a, icw, ShapeKind.ClosedPolygon);
            PolygonSet aa = stack.Execute(b * 10000000);

            GeometryExtensions.OffsetBy(aa, Project.Configuration.SimplifyPolygonSupport * 10000000, Project.Configuration.SL_ContourOffset, false);

            // Create raft pattern core
            PolygonSet aaa = aa;

            // The waste tower option widens the valid area to combinedArea; otherwise only the
            // printer area is used.
            PolygonSet validArea = additionalSpaceForWasteTower ? combinedArea : new PolygonSet(0) { printerArea };
            aa = PolygonExtensions.Union(aaa, validArea, Clipper2Lib.FillRule.NonZero);

            Layer td3 = new Layer(c);
            td3.Position = aa;
            return td3;
        }

        /// <summary>
        /// Derives a layer's contours and infill from its Position. Rotation is the simplified
        /// outline, Scale is an optional inner loop inset by offset, and Velocity is the area inset
        /// by offset again from the innermost contour. Snake infill then fills Velocity with b as
        /// the increment and c as the rotation.
        /// </summary>
        protected void ConfigureSurface(Layer a, float offset, float b, float c, bool innerLoop = false, bool doubleContours = false, bool WithBorders = true)
        {
            a.Rotation = GeometryExtensions.OffsetBy(a.Position, Project.Configuration.SimplifyPolygonSupport * 10000000, Project.Configuration.SL_ContourOffset, false);
            // Without innerLoop, Scale is empty and Velocity is inset only once, from Rotation.
            a.Scale = innerLoop ? GeometryExtensions.OffsetBy(PolygonExtensions.Buffer(a.Rotation, -offset * 10000000, PlateShape.Miter), Project.Configuration.SimplifyPolygonSupport * 10000000, Project.Configuration.SL_ContourOffset, false) : new PolygonSet(0);
            // With offset 0, as for grid and surface layers, this step only re-simplifies the
            // outline.
            a.Velocity = GeometryExtensions.OffsetBy(PolygonExtensions.Buffer(innerLoop ? a.Scale : a.Rotation, -offset * 10000000, PlateShape.Miter), Project.Configuration.SimplifyPolygonSupport * 10000000, Project.Configuration.SL_ContourOffset, false);

            // Fill infill area
            a.Fill = SnakeInfill.Fill(a.Velocity, b, WithBorders, c, Project.Configuration, true, false, doubleContours, ContourType.Unknown, Project.Configuration.RB_Offsets);
        }

        /// <summary>
        /// b is the first surface index and c the number of surface layers. Layers alternate
        /// between RS_InfillRotate and that angle plus 90, with the parity chosen so the last layer
        /// always gets RS_InfillRotate. Example: 8 layers, b 5, c 3: 8 - 5 is odd, so indices 5 and
        /// 7 get the first angle and index 6 the rotated one.
        /// </summary>
        protected virtual void FillSurfaceLayers(Layer a, int b, int c)
        {
            // InfillLines
            // Initialize raft contour quantity with parity equal to those loop settings have (whether < or <= will be used)
            int i = (Surfaces.Length - b) % 2 == 1 ? b : b + 1;
            // First Line raft infill
            ConfigureSurface(a, 0, Project.Configuration.RS_Increment, Project.Configuration.RS_InfillRotate);

            // These clones are stored before the second ConfigureSurface call reconfigures the
            // same layer object.
            for (int l = i; l < b + c; l += 2)
            {
                Surfaces[l] = a.Clone();
                Surfaces[l].Style = ContourType.RaftInterface;
            }

            // Second Line raft infill
            int j = (Surfaces.Length - b) % 2 == 0 ? b : b + 1;
            ConfigureSurface(a, 0, Project.Configuration.RS_Increment, Project.Configuration.RS_InfillRotate + 90f);

            for (int l = j; l < b + c; l += 2)
            {
                Surfaces[l] = a.Clone();
                Surfaces[l].Style = ContourType.RaftInterface;
            }
        }

        /// <summary>
        /// Every grid layer gets the same infill at RG_InfillRotate, covering indices b through b +
        /// c - 1.
        /// </summary>
        protected virtual void FillGridLayers(Layer a, int b, int c)
        {
            // Line raft infill
            ConfigureSurface(a, 0, Project.Configuration.RG_Increment, Project.Configuration.RG_InfillRotate);

            // Core raft layers (Grid)
            for (int i = b; i < b + c; i++)
            {
                Surfaces[i] = a.Clone();
                Surfaces[i].Style = ContourType.RaftGrid;
            }
        }

        /// <summary>
        /// Base layers are inset by RB_Offsets, with an inner loop when RaftBaseDoubleContour is
        /// set, and filled with double contours and borders. The first R1 layers are marked Raft
        /// and the next R2 layers RaftBottom, all with the same geometry.
        /// </summary>
        protected void FillBaseLayers(Layer a, int R1_Quantity, int R2_Quantity)
        {
            // Attach cardboard
            // Less < or <= doesn't matter, raftbase never has extra layers
            ConfigureSurface(a, Project.Configuration.RB_Offsets, Project.Configuration.RB_Increment, Project.Configuration.RB_InfillRotate, Project.Configuration.RaftBaseDoubleContour, true, true);

            // Add cardboard layers
            for (int i = 0; i < R1_Quantity; i++)
            {
                Surfaces[i] = a.Clone();
                Surfaces[i].Style = ContourType.Raft;
            }

            // Add insulation layers
            for (int i = R1_Quantity; i < R1_Quantity + R2_Quantity; i++)
            {
                Surfaces[i] = a.Clone();
                Surfaces[i].Style = ContourType.RaftBottom;
            }
        }

        // ========= Scaffolding support structures =========
        protected virtual PolygonSet UnionRaftAreas(IList<InfillGenerator> supports, List<Layering.Layer> rcSupports, Polygon2 baseSurfaceArea = null)
        {
            // Create raft as combination of support bases
            PathBuilder baseSurfacePart = new PathBuilder();

            // Example: with five supports only the first three contribute; with two supports, both
            // do.
            int count = Math.Min(3, supports.Count);
            for (int sp = 0; sp < count; sp++) // Max 3 supports enough to cover whole raft, others can reach out of printer head area
            {
                baseSurfacePart.AddPaths(supports[sp].GetFillArea()); // Union - whole support base area without scaffold
                // ElementAtOrDefault yields null past the end, so rcSupports may be shorter than
                // supports without throwing.
                if (rcSupports.ElementAtOrDefault(sp) != null) // Support doesnt need to have scaffold - its the last one for example
                {
                    baseSurfacePart.AddPaths(rcSupports[sp].GetInnerExtent()); // Union - core support base area with scaffold (and outline offset)
                    baseSurfacePart.AddPaths(rcSupports[sp].GetOuterExtent()); // Union - main straight support scaffold area
                    baseSurfacePart.AddPaths(rcSupports[sp].GetSupportExtent()); // Union - main transverse support scaffold area
                    baseSurfacePart.AddPaths(rcSupports[sp].GetInfillExtent()); // Union - main backbone supports left right
                    baseSurfacePart.AddPaths(rcSupports[sp].GetTravelExtent()); // Union - secondary support scaffold items (mostly supporting the unprintable extrusion)
                    baseSurfacePart.AddPaths(rcSupports[sp].GetSkinExtent()); // Union - small offset around all scaffold supports
                }
            }

            // When an extra area is given, it joins the same union.
            if (baseSurfaceArea != null)
            {
                baseSurfacePart.AddPath(baseSurfaceArea);
            }

            // All collected paths are united in one pass, so overlapping support areas merge into
            // a single outline.
            PolygonSet baseSurface = new PolygonSet(0);
            // Unify
            baseSurfacePart.Execute(Clipper2Lib.ClipType.Union, baseSurface, Clipper2Lib.FillRule.NonZero);

            // Union original overall support base and union areas by using only positive tolerance + cleaning cut inaccuracies
            baseSurface = GeometryExtensions.OffsetBy(baseSurface, Project.Configuration.SimplifyPolygonSupport * 10000000, Project.Configuration.SL_ContourOffset, false);
            // Returned without the raft enlargement, which CreateRaftSurface applies later.
            return baseSurface;
        }
    }
}
