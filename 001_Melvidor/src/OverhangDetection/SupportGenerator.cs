using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melvidor.Data;

namespace OverhangDetection
{
    /// <summary>
    /// Owns the supports placed in the viewport, the last anti-warping rings and the engine that
    /// builds both. Engine is null until Initialize runs, so every generate, create and update call
    /// needs Initialize first.
    /// </summary>
    public class SupportGenerator
    {
        /// <summary>
        /// Anti warping rings
        /// </summary>
        public List<List<LongPair>>[] AntiWarpingRing { get; private set; }

        /// <summary>
        /// Supports stored in the viewport
        /// </summary>
        public List<SupportStructure> SupportStructures { get; set; }

        private bool _supportCollisionFound;
        private SupportEngine _editor = null;
        private bool _bottomPlateSupportRequest;
        private bool _isGenerating;

        /// <summary>
        /// Current support engine
        /// </summary>
        public SupportEngine Engine
        {
            get { return _editor; }

            private set { _editor = value; }
        }

        public bool IsGenerating
        {
            get => _isGenerating;
            set => _isGenerating = value;
        }

        public SupportGenerator()
        {
            SupportStructures = new List<SupportStructure>();
            _supportCollisionFound = false;
            IsGenerating = false;
        }

        /// <summary>
        /// Removes all supports.
        /// </summary>
        public void ClearSupports()
        {
            // Only the support list is emptied; AntiWarpingRing keeps its last value.
            this.SupportStructures.Clear();
        }

        /// <summary>
        /// Sets the current engine to a <see cref="SupportEngineBuilder"/>.
        /// </summary>
        /// <param name="configuration"><see cref="Melvidor.Configuration.Configuration"/> object with the supports construction info.</param>
        public void Initialize(Melvidor.Configuration.Configuration configuration, List<LongPair> slices, bool bottomPlateSupportRequest)
        {
            this._bottomPlateSupportRequest = bottomPlateSupportRequest;
            // A new engine replaces the old one, but supports already in SupportStructures are
            // kept.
            Engine = new SupportEngineBuilder(configuration, slices);
        }

        /// <summary>
        /// Returns the engine's result; AntiWarpingRing and SupportStructures are not changed here.
        /// </summary>
        public bool GenerateAntiWarpingRings(
            Melvidor.Configuration.Configuration config,
            CancellationToken cancellationToken,
            Action<int> progressChanged, LayerSource[] models)

        {
            // One bridge list per model, kept at the same index as models, so ignoredPolygons[m]
            // always belongs to models[m].
            var ignoredPolygons = new List<PolygonSet.BridgeCollection.Bridge>[models.Length];
            for (int m = 0; m < ignoredPolygons.Length; m++)
            {
                ignoredPolygons[m] = new List<PolygonSet.BridgeCollection.Bridge>();
                ignoredPolygons[m].AddRange(models[m].GetPolygonSets().SelectMany(polygons => polygons.Bridges.Bridges));
            }

            return Engine.AutomaticSupportWithTolerance(models, config, cancellationToken, progressChanged, ignoredPolygons);
        }

        /// <summary>
        /// Run support generation for current model.
        /// </summary>
        /// <param name="supportAngleThreshold">degree, lose overhang threshold that needs support</param>
        /// <param name="pyramidSupport">use pyramid like supports or not</param>
        /// <param name="progressChanged">(percent) progress report context</param>
        /// <param name="cancellationToken">cancel the process when called within this token</param>
        /// <returns>support structures</returns>
        /// <param name="supportFromPlate">determine if supports should be added to plate</param>
        public List<SupportStructure> AutomaticSupport(int supportAngleThreshold, bool pyramidSupport, bool antiWarpingRingEnabled, Action<int> progressChanged, CancellationToken cancellationToken, bool supportFromPlate)
        {
            // If cancelled, the exception is swallowed and null is returned before anything is
            // stored, so SupportStructures and AntiWarpingRing keep their previous values.
            try
            {
                var aw = Engine.AutomaticSupport(_bottomPlateSupportRequest, supportAngleThreshold, pyramidSupport, antiWarpingRingEnabled, progressChanged, cancellationToken, out List<List<LongPair>>[] awr, supportFromPlate);
                // New supports are appended, not swapped in; call ClearSupports first to
                // regenerate from scratch.
                if (aw != null)
                    this.SupportStructures.AddRange(aw);

                // Set even when aw is null, so a null result can still replace the rings.
                this.AntiWarpingRing = awr;

                return aw;
            }
            catch (OperationCanceledException)
            {
                //ignore cancellation
            }

            return null;
        }

        /// <summary>
        /// Creates a support at the given position.
        /// </summary>
        /// <param name="x">model X coordinate</param>
        /// <param name="y">model Y coordinate</param>
        /// <param name="z">model Z coordinate</param>
        /// <param name="type">type of support to add</param>
        /// <param name="height">height of the new support</param>
        public SupportStructure CreateSupportAt(double x, double y, double z, SupportModelKind type, float height, float width)
        {
            // Unlike AddSupportAt, the support is only built and returned, never added to
            // SupportStructures; null means it could not be built.
            var p3 = new Point3(x, y, z);

            SupportStructure newSupport;
            switch (type)
            {
                case SupportModelKind.Point:
                    newSupport = CreateConicalWallSupport(p3, height);
                    break;
                case SupportModelKind.Line:
                    newSupport = CreatePyramidalSupport(p3, height);
                    break;
                case SupportModelKind.Pyramid:
                    newSupport = CreatePyramidalSupport2(p3);
                    break;
                case SupportModelKind.SimpleLine:
                    newSupport = CreateReadingRoomChairSupport(p3);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            var isSupportValid = false;
            // newSupport is null for Point when no slice at or above z contains the point.
            if (!_supportCollisionFound && newSupport != null)
            {
                isSupportValid = newSupport.CreateSupport(Engine.LayerThickness, Engine);

                _supportCollisionFound = false;
            }

            return isSupportValid ? newSupport : null;
        }

        private SupportStructure CreateReadingRoomChairSupport(Point3 p)
        {
            return new RodSupport(p);
        }

        private LineSupport CreatePyramidalSupport(Point3 p, float height)
        {
            return new LineSupport(p, height);
        }

        private SupportStructure CreatePyramidalSupport2(Point3 p)
        {
            return new PyramidSupport(p);
        }

        /// <summary>
        /// Finds a position which lays inside the model's wall for the given coordinates and adds a support at the found position.
        /// </summary>
        /// <param name="x">model X coordinate</param>
        /// <param name="y">model Y coordinate</param>
        /// <param name="z">model Z coordinate</param>
        /// <param name="type">type of support to add</param>
        /// <param name="wallWidth">determine how wide could be the wall</param>
        /// <param name="allowWiderWall">allows to modify wallWidth</param>
        public SupportStructure AddSupportAt(double x, double y, double z, SupportModelKind type, float wallWidth,
bool allowWiderWall, CancellationToken cancellationToken, Action updatePoint)
        {
            Point3 wallPoint = new Point3(x, y, z);
            SupportStructure newSupport;
            switch (type)
            {
                case SupportModelKind.Point:
                    newSupport = CreateConicalWallSupport(wallPoint, wallWidth);
                    break;
                case SupportModelKind.Line:
                    newSupport = CreatePyramidalSupport(wallPoint, wallWidth);
                    break;
                case SupportModelKind.Pyramid:
                    newSupport = CreatePyramidalSupport2(wallPoint);
                    break;
                case SupportModelKind.SimpleLine:
                    newSupport = CreateReadingRoomChairSupport(wallPoint);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
            // The support is returned even when CreateSupport fails; only valid ones are stored,
            // so a non-null return does not mean it was added.
            bool isSupportValid = newSupport != null && newSupport.CreateSupport(newSupport.Height, allowWiderWall, Engine, Engine.LayerThickness, cancellationToken, updatePoint);

            if (isSupportValid)
            {
                SupportStructures.Add(newSupport);
            }

            return newSupport;
        }


        /// <summary>
        /// Walks up from the layer at p's height to the first slice whose polygons contain p's XY,
        /// and places the support at that slice's height. Returns null if the height maps to no
        /// layer or no slice contains the point.
        /// </summary>
        private PointSupport CreateConicalWallSupport(Point3 p, float wallWidth)
        {
            var layerIndex = Engine.LayerFromHeight(p);
            if (layerIndex == null)
                return null;

            // Scales model units to integer coordinates by 1e7, e.g. X = 12.3 becomes 123,000,000.
            var point = new LongPair(p.X * 1.0E7, p.Y * 1.0E7);

            for (int layer = layerIndex.Value; layer < Engine.Slices.Length; ++layer)
            {
                if (GeometryHelper.IsPointInside(Engine.Slices[layer].Polygons, point))
                    return new PointSupport(new Point3(p.X, p.Y, Engine.Slices[layer].Height), wallWidth);
            }
            return null;
        }

        /// <summary>
        /// Updates the support with the given id.
        /// </summary>
        /// <param name="id">id of the support to update</param>
        /// <param name="newHeight">new value of the support attribute height</param>
        /// <param name="newWall">new value of the support attribute wall</param>
        public SupportStructure UpdateSupportById(Guid id, float newHeight, bool newWall,
CancellationTokenSource cts)
        {
            // An unknown id skips the rebuild and returns null.
            var support = SupportStructures.FirstOrDefault(x => x.Id == id);
            if (support != null)
            {
                // && binds tighter than ||, so a wall change alone forces a rebuild, even when
                // newHeight <= 0. Height changes under 0.01 count as no change, and null is
                // returned when nothing changed.
                if (newHeight > 0 &&
                    support.Height >= 0 &&
                    !(Math.Abs(newHeight - support.Height) < 0.01) ||
                    support.Wall != newWall)
                {
                    // cts must be non-null; the rebuild runs without point updates.
                    support.CreateSupport(newHeight, newWall, Engine, Engine.LayerThickness, cts.Token,
                        () => { });
                }
                else
                {
                    return null;
                }
            }

            return support;
        }

        /// <summary>
        /// Removes the supports with the given ids.
        /// </summary>
        /// <param name="ids">unique id of supports to delete</param>
        public void RemoveSupports(List<Guid> ids)
        {
            // Ids with no matching support are ignored; repeated ids remove nothing extra.
            this.SupportStructures.RemoveAll(m => ids.Contains(m.Id));
        }
    }
}
