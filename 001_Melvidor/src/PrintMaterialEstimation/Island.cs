/*
 * Models one island of a slice layer: an outline polygon plus four toolpath sections for top,
 * bottom, walls and infill. The constructor uses the support kind and configuration to decide
 * whether the outline is printed, and starts every section empty for callers to fill. TotalVolume
 * later reads all four sections back as a material estimate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonSets;
using Slicer.Toolpath;
using StringResources;
using Melvidor.Configuration;

namespace PrintMaterialEstimation
{
    public class Island
    {
        /// <summary>
        /// Adds the Length of every segment in every path list of all four sections, with no width
        /// or layer-height factor applied. Empty sections add zero, but a section set to null
        /// through its setter would throw.
        /// </summary>
        public double TotalVolume()
        {
            return this.TopSection.Fill.Sum((List<PathSegment> s) => s.Sum((PathSegment ss) => ss.Length())) +
                   this.BottomSection.Fill.Sum((List<PathSegment> s) => s.Sum((PathSegment ss) => ss.Length())) +
                   this.WallSection.Fill.Sum((List<PathSegment> s) => s.Sum((PathSegment ss) => ss.Length())) +
                   this.InfillSection.Fill.Sum((List<PathSegment> s) => s.Sum((PathSegment ss) => ss.Length()));

        }

        /// <summary>
        /// The constructor never sets this, so it stays null until assigned.
        /// </summary>
        public PolygonSet Contour { get; set; }

        public SliceLayer.ContourPaths TopSection { get; set; }

        public SliceLayer.ContourPaths BottomSection { get; set; }

        public SliceLayer.SupportPaths InfillSection { get; set; }

        public SliceLayer.ContourPaths WallSection { get; set; }

        public Island(Configuration configuration, SupportKind mode, bool isSimplified = false)
        {
            // Contour always prints the outline and Grid never does. Solid, Bottom and Base follow
            // SS_PrintContour from the configuration, so the same island type can behave
            // differently per profile.
            switch (mode)
            {
                case SupportKind.Contour:
                    this.printContour = true;
                    break;
                case SupportKind.Solid:
                    this.printContour = configuration.SS_PrintContour;
                    break;
                case SupportKind.Bottom:
                case SupportKind.Base:
                    this.printContour = configuration.SS_PrintContour;
                    break;
                case SupportKind.Grid:
                    this.printContour = false;
                    break;
                // Only values outside the enum reach this, such as a cast from 7. Standard shares
                // value 0 with Contour, so it takes the Contour branch.
                default:
                    throw new ArgumentOutOfRangeException(StringTable.GetMessage(32916), mode, null);
            }
            this.isSimplified = isSimplified;
            this.mode = mode;
            this.TopSection = new SliceLayer.ContourPaths();
            this.BottomSection = new SliceLayer.ContourPaths();
            this.WallSection = new SliceLayer.ContourPaths();
            this.InfillSection = new SliceLayer.SupportPaths();
        }

        public bool PrintContour
        {
            get { return this.printContour; }
        }

        public bool IsSimplified
        {
            get { return this.isSimplified; }
        }

        public SupportKind Mode
        {
            get { return this.mode; }
        }

        public enum SupportKind
        {
            Contour = 0,

            /// <summary>
            /// Standard is an alias of Contour, so a switch cannot list both as separate cases.
            /// </summary>
            Standard = Contour,

            Solid = 1,

            Grid = 2,

            Bottom = 3,

            Base = 4
        }

        private readonly bool printContour;

        private readonly bool isSimplified;

        private readonly SupportKind mode;
    }
}
