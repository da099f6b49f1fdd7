/*
 * Collects one layer's toolpaths grouped by feature type, then walks them to build a single
 * PathBuilder and to decide whether the whole layer lies at one Z height. Paths are added with
 * AddPathToLayer, and UpdateCurrentLayer must run afterwards so that CurrentZ reflects the stored
 * points. ClampLayerThickness then uses CurrentZ to snap the requested height and derive a
 * thickness. CurrentZ is null when no point has been seen or any point differs in Z, and
 * ClampLayerThickness then leaves height untouched.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Printing.PathTypes;
using Melvidor.Data;

namespace LayerPlanning
{
    public class LayerPlanner
    {
        private PathBuilder currentPath;
        private double maxHeight;
        private int layerIndex;
        /// <summary>
        /// Each feature type maps to its paths in insertion order, and each path is an ordered list
        /// of points.
        /// </summary>
        private IDictionary<PathFeatureType, LinkedList<LinkedList<Point3>>> layerPaths;
        /// <summary>
        /// Null means the layer's Z is unknown or not uniform across its points.
        /// </summary>
        private double? currentZ;
        private double layerThickness;
        private bool pause;
        private IDictionary<Melvidor.Classic.ZCode.Implementation.Calculators.FilamentType, FilamentProfile> filamentProfiles;
        [System.Runtime.CompilerServices.SpecialName]
        public double GetMaxHeight()
        {
            return this.maxHeight;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetMaxHeight(double a)
        {
            this.maxHeight = a;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public int GetLayerIndex()
        {
            return this.layerIndex;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetLayerIndex(int a)
        {
            this.layerIndex = a;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public IDictionary<PathFeatureType, LinkedList<LinkedList<Point3>>> GetLayerPaths()
        {
            return this.layerPaths;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetLayerPaths(IDictionary<PathFeatureType, LinkedList<LinkedList<Point3>>> a)
        {
            this.layerPaths = a;
        }
        public double? CurrentZ
        {
            get
            {
                return this.currentZ;
            }
            set
            {
                this.currentZ = value;
            }
        }
        public double LayerThickness
        {
            get
            {
                return this.layerThickness;
            }
            set
            {
                this.layerThickness = value;
            }
        }
        public bool Pause
        {
            get
            {
                return this.pause;
            }
            set
            {
                this.pause = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public IDictionary<Melvidor.Classic.ZCode.Implementation.Calculators.FilamentType, FilamentProfile> GetFilamentProfiles()
        {
            return this.filamentProfiles;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetFilamentProfiles(IDictionary<Melvidor.Classic.ZCode.Implementation.Calculators.FilamentType, FilamentProfile> a)
        {
            this.filamentProfiles = a;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public PathBuilder GetCurrentPath()
        {
            return this.currentPath;
        }
        /// <summary>
        /// Starts with empty maps and a null CurrentZ, so calling ClampLayerThickness before
        /// UpdateCurrentLayer leaves height unchanged.
        /// </summary>
        public LayerPlanner()
        {
            this.SetLayerPaths(new Dictionary<PathFeatureType, LinkedList<LinkedList<Point3>>>());
            this.SetFilamentProfiles(new ConcurrentDictionary<Melvidor.Classic.ZCode.Implementation.Calculators.FilamentType, FilamentProfile>());
            this.CurrentZ = default(double?);
        }
        /// <summary>
        /// Null paths are ignored. The first path of a new feature type creates its list and later
        /// ones are appended, so adding the same path twice stores it twice.
        /// </summary>
        public void AddPathToLayer(PathFeatureType featureType, LinkedList<Point3> path)
        {
            if (path == null)
            {
                return;
            }
            if (!this.GetLayerPaths().ContainsKey(featureType))
            {
                LinkedList<LinkedList<Point3>> paths = new LinkedList<LinkedList<Point3>>();
                paths.AddLast(path);
                this.GetLayerPaths().Add(featureType, paths);
                return;
            }
            this.GetLayerPaths()[featureType].AddLast(path);
        }
        public void UpdateCurrentLayer(float pathWidth)
        {
            // Returns early when there are no feature types or the first type's first path has no
            // points, leaving currentPath and CurrentZ at their previous values.
            if (this.GetLayerPaths() == null || !this.GetLayerPaths().Values.Any() || this.GetLayerPaths().Values.First().First == null || this.GetLayerPaths().Values.First().First.Value.First == null)
            {
                return;
            }
            // The first point of the first path of the first type seeds both Z and the builder,
            // and Dictionary enumeration order decides which type comes first.
            this.CurrentZ = new double?(this.GetLayerPaths().Values.First().First.Value.First.Value.Z);
            this.currentPath = new PathBuilder(this.GetLayerPaths().Values.First().First.Value.First.Value, pathWidth);
            // Flattens every path of every feature type, so the seed point is also added again as
            // the first point.
            foreach (Point3 current in this.GetLayerPaths().Values.SelectMany((LinkedList<LinkedList<Point3>> p) => p).SelectMany((LinkedList<Point3> p) => p))
            {
                this.currentPath.AddPoint(current);
                // Once any Z differs, CurrentZ becomes null and stays null, because HasValue is
                // false for all later points; for example Z values 0.2, 0.2, 0.4 end at null.
                if (!(current.Z == this.CurrentZ.GetValueOrDefault() & this.CurrentZ.HasValue))
                {
                    this.CurrentZ = default(double?);
                }
            }
        }
        public void ClampLayerThickness(ref double height, ref double thickness, double maxThickness)
        {
            if (this.CurrentZ.HasValue)
            {
                // For height 0.2 and CurrentZ 0.45, the gap rounds to 0.25, which becomes the
                // thickness, and height snaps to 0.45. A gap of zero or less keeps the passed
                // thickness.
                double num = System.Math.Round(this.CurrentZ.Value - height, 2);
                if (num > 0.0)
                {
                    thickness = num;
                }
                height = this.CurrentZ.Value;
            }
            if (this.GetLayerIndex() >= 0 && maxThickness > 0.0)
            {
                // Allows up to about 0.01 above the maximum; with max 0.3, a thickness of 0.305
                // passes, while 0.4 is cut to about 0.31.
                thickness = System.Math.Min(thickness, maxThickness + 0.0099999997764825821);
            }
            // The result is also returned to the caller through the ref parameter.
            this.LayerThickness = thickness;
        }
    }
}
