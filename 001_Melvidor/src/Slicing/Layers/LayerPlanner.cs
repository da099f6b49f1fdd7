/*
 * Turns one sliced layer into printer moves for the model outline parts and the four support
 * layers held here. GenerateLayer takes the seam points and part polygons carried from the
 * previous layer through SetState, picks contour start points, and estimates the layer time, which
 * sets fan speed and a slow-down factor. It then hands this planner to a generator created by the
 * infill strategy. Drawing moves pass through SetPathDataDependingOnType for edges and
 * SetPathDataDependingOnType2 for single points, which choose between a direct move, a retracted
 * travel with optional Z lift, or a jump over top infill, and keep the machine's extrusion total
 * and cursor in step. Point3 and Edge hold model units, while LongPair holds integers scaled by
 * 1e+07. The seams and polygons printed here are returned to seed the next layer.
 */
using LongGeometry;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Flattening;
using ListComparison;
using LayerRegions;
using Melvidor.Classic.Configuration;
using Melvidor.Data;
using Point3 = Melvidor.Data.Point3;

namespace Slicing.Layers
{
    /// <summary>
    /// Generator warstwy.
    /// </summary>
    public partial class LayerPlanner : LayerPlannerBase
    {
        #region Fields

        /// <summary>
        /// Lista skorup dla danej warstwy.
        /// </summary>
        private PrintLayer visibleHulls;

        /// <summary>
        /// Lista interfejsów podpór dla danej warstwy.
        /// </summary>
        private PrintLayer interfaceHulls;

        /// <summary>
        /// Lista małych podpór dla danej warstwy.
        /// </summary>
        private PrintLayer smallHulls;

        /// <summary>
        /// Lista podpór dla danej warstwy.
        /// </summary>
        private PrintLayer supportHulls;

        /// <summary>
        /// Dodatkowa lista podpór dla danej warstwy.
        /// </summary>
        private PrintLayer auxiliaryHulls;

        /// <summary>
        /// Aktualna wysokość materiału.
        /// </summary>
        private float currentDepositionHeight;

        /// <summary>
        /// Zero-based layer number. Layer 0 switches on first-layer feeds, layers 0 to 2 get the
        /// fixed early-layer fan speed in UpdateAutofan, and its parity picks the even or odd
        /// infill setting in the constructor.
        /// </summary>
        private int layerIndex;

        /// <summary>
        /// Supplies the printer model that selects the fan rule and creates the generator that
        /// GenerateLayer runs with this planner.
        /// </summary>
        private readonly InfillStrategy infillStrategy;

        /// <summary>
        /// Opis: Ustawienia druku.
        /// </summary>
        private readonly PrintSettings printSettings;

        /// <summary>
        /// Running length of non-extruding moves. It grows in TravelAlongPath and on Jump points,
        /// and is reset to zero whenever material is deposited or a primed jump finishes.
        /// </summary>
        private double travelDistance;
        /// <summary>
        /// Last fan value sent to the machine, on a 0 to 255 scale.
        /// </summary>
        private byte currentFanSpeed;
        private PrinterController machine;
        /// <summary>
        /// Slow-down factor for feed rates, starting at 1. GenerateLayer lowers it when the
        /// estimated layer time is below the minimal layer time.
        /// </summary>
        private float speedMultipler;
        /// <summary>
        /// Feed factor for feeds that use the polygon multiplier. PrintModel sets it for each part
        /// from the length of its outline, and it is 1 for long outlines.
        /// </summary>
        private float penMultipler;
        /// <summary>
        /// Set after the first PrepareExtruder request, so RequestTemperature sends only one
        /// request per planner unless forced.
        /// </summary>
        private bool temperatureRequested;
        private ProgressSink progressSink;
        private InfillComponent infillComponent;
        /// <summary>
        /// Seam points carried in from the previous layer by SetState. GenerateLayer moves them
        /// into previousSeamPoints and then replaces them with this layer's points.
        /// </summary>
        private HashSet<LongPair> seamPointsState;
        /// <summary>
        /// Seam points chosen in this layer. The seam planners fill it through ref, and
        /// GenerateLayer returns it for the next layer.
        /// </summary>
        private HashSet<LongPair> currentSeamPoints;
        /// <summary>
        /// Previous layer's seam points, given to every SeamPathPlanner this planner creates as the
        /// reference for new seams.
        /// </summary>
        private HashSet<LongPair> previousSeamPoints;
        /// <summary>
        /// Gap below which invisible infill edges are joined by a plain move instead of a retracted
        /// travel.
        /// </summary>
        private readonly double infillJumpDistance;
        /// <summary>
        /// Square of the infill jump distance, for comparing with squared Point3 distances without
        /// taking roots.
        /// </summary>
        private readonly double infillJumpDistanceSquared;
        /// <summary>
        /// R_MinLenght squared. SelectCustomThreadDetails and its helpers compare squared endpoint
        /// gaps with it.
        /// </summary>
        private readonly float minTravelDistanceSquared;
        private Melvidor.Classic.Configuration.Configuration data;
        /// <summary>
        /// When set, RequestTemperature prepares the extruder even if this layer has no support
        /// parts.
        /// </summary>
        private bool forceSupport;
        #endregion

        #region Initialization

        /// <summary>
        /// Builds the two tables that turn an edge's InfillCategory into the FeedType used to print
        /// it: infillFeedTypes for model parts in PrintAllContours and supportFeedTypes for support
        /// islands in PrintIsland. Both tables list all seven categories, so every category those
        /// methods assign finds an entry.
        /// </summary>
        static LayerPlanner()
        {
            // Maps fill categories to feed types; support SmallTop edges use the small support
            // feed.
            Dictionary<InfillCategory, FeedType> infill = new Dictionary<InfillCategory, FeedType>(6);
            infill.Add(InfillCategory.Top, FeedType.VisibleTopInfill);
            infill.Add(InfillCategory.Visible, FeedType.VisibleInfill);
            infill.Add(InfillCategory.Bottom, FeedType.VisibleBottomInfill);
            infill.Add(InfillCategory.Invisible, FeedType.InvisibleInfill);
            infill.Add(InfillCategory.Bridge, FeedType.BridgeInfill);
            infill.Add(InfillCategory.Small, FeedType.SmallInfill);
            infill.Add(InfillCategory.SmallTop, FeedType.SmallTopInfill);
            infillFeedTypes = infill;
            Dictionary<InfillCategory, FeedType> support = new Dictionary<InfillCategory, FeedType>(6);
            support.Add(InfillCategory.Top, FeedType.SupportTopInfill);
            support.Add(InfillCategory.Visible, FeedType.SupportInfill);
            support.Add(InfillCategory.Bottom, FeedType.SupportBottomInfill);
            // On support, Invisible and Bridge edges fall back to the plain support infill feed,
            // because support has no separate feeds for them.
            support.Add(InfillCategory.Invisible, FeedType.SupportInfill);
            support.Add(InfillCategory.Bridge, FeedType.SupportInfill);
            support.Add(InfillCategory.Small, FeedType.SupportSmallInfill);
            support.Add(InfillCategory.SmallTop, FeedType.SupportSmallInfill);
            supportFeedTypes = support;
        }

        /// <summary>
        /// Inicjuje nową instancję klasy <see cref="LayerPlanner" />.
        /// </summary>
        /// <param name="machine">Sterownik drukarki.</param>
        /// <param name="cursor">Źródło wysokości warstwy.</param>
        /// <param name="previousSupportInfillPolygon">Poprzednia warstwa podpory.</param>
        /// <param name="previousSupportInterfaceInfillPolygon">Poprzednia warstwa interfejsu podpory.</param>
        /// <param name="previousSmallSupportPolygon">Poprzednia warstwa małych podpór.</param>
        /// <param name="previousAuxiliarySupportPolygon">Poprzednia dodatkowa warstwa podpór.</param>
        /// <param name="progressSink">Odbiorca postępu.</param>
        /// <param name="infillComponent">Komponent wypełnienia podpór.</param>
        /// <param name="ws">Ustawienia.</param>
        /// <param name="layerIndex">Indeks warstwy.</param>
        /// <param name="extruderSettings">Ustawienia ekstrudera.</param>
        /// <param name="infillStrategy">Strategia wypełnienia.</param>
        /// <param name="printsettings">Ustawienia druku.</param>
        public LayerPlanner(PrinterController machine, LayerHeightSource cursor, LayerHeightSource previousSupportInfillPolygon, PrintLayer previousSupportInterfaceInfillPolygon, PrintLayer previousSmallSupportPolygon, PrintLayer previousAuxiliarySupportPolygon, ProgressSink progressSink, InfillComponent infillComponent, Melvidor.Classic.Configuration.Configuration ws, int layerIndex, ExtruderSettings extruderSettings, InfillStrategy infillStrategy, PrintSettings printsettings)
        {
            // Both multipliers start neutral. GenerateLayer and PrintModel may lower them later.
            this.speedMultipler = 1f;
            this.penMultipler = 1f;
            contourStartPoints = new Dictionary<List<LongPair>, LongPair>();
            currentLayerPolygons = new List<List<List<LongPair>>>();
            currentSeamPoints = new HashSet<LongPair>();
            previousSeamPoints = new HashSet<LongPair>();
            previousLayerPolygons = new List<List<List<LongPair>>>();
            data = ws;
            // Derived once per planner from configuration. For example, R_MinLenght 2 and
            // IV_InfillIncrement 4 give 2 + 1.5 × 4 = 8, which squares to 64, while the minimal
            // travel squared is 4.
            infillJumpDistance = data.R_MinLenght + 1.5 * data.IV_InfillIncrement;
            infillJumpDistanceSquared = infillJumpDistance * infillJumpDistance;
            minTravelDistanceSquared = data.R_MinLenght * data.R_MinLenght;
            this.machine = machine;
            visibleHulls = new PrintLayer(0f, data, this.printSettings);
            // Every support layer below is placed at this height.
            currentDepositionHeight = cursor.Z;
            this.layerIndex = layerIndex;
            this.infillStrategy = infillStrategy;
            this.printSettings = printsettings;
            // The model layer is built from the height source with the print settings now
            // assigned.
            visibleHulls = new PrintLayer(cursor, data, this.printSettings);
            if (extruderSettings != null)
            {
                // Even and odd layers take different infill settings from the extruder; for
                // example, layer 3 uses OddLayerInfill. Without extruder settings, null is passed.
                visibleHulls.LoadPreviousInfill(layerIndex, layerIndex % 2 == 0 ? extruderSettings.EvenLayerInfill : extruderSettings.OddLayerInfill);
            }
            else
            {
                visibleHulls.LoadPreviousInfill(layerIndex, null);
            }

            // Only layer 0 is marked as first, and only when the first-layer option is on.
            visibleHulls.SetFirstLayer(layerIndex == 0 && data.EnableFirstLayer);
            // The support layers are built from the previous layer's support polygons and placed
            // at the current deposition height.
            interfaceHulls = new PrintLayer((LayerHeightSource)previousSupportInterfaceInfillPolygon, currentDepositionHeight, data, this.printSettings);
            smallHulls = new PrintLayer((LayerHeightSource)previousSmallSupportPolygon, currentDepositionHeight, data, this.printSettings);
            supportHulls = new PrintLayer(previousSupportInfillPolygon, currentDepositionHeight, data, this.printSettings);
            auxiliaryHulls = new PrintLayer((LayerHeightSource)previousAuxiliarySupportPolygon, currentDepositionHeight, data, this.printSettings);
            this.progressSink = progressSink;
            this.infillComponent = infillComponent;
            // Starts with empty carried state. Until SetState is called with the tuple
            // GenerateLayer returned for the previous layer, seams and part order start without
            // history.
            SetState(null);
        }

        #endregion

        #region Methods

        /// <summary>
        /// True when any of the four support layers has at least one part. A null layer or a null
        /// part list counts as empty.
        /// </summary>
        public bool HasSupportContours()
        {
            return supportHulls?.GetParts() != null && supportHulls.GetParts().Any()
                   || smallHulls?.GetParts() != null && smallHulls.GetParts().Any()
                   || interfaceHulls?.GetParts() != null && interfaceHulls.GetParts().Any()
                   || auxiliaryHulls?.GetParts() != null && auxiliaryHulls.GetParts().Any();
        }

        /// <summary>
        /// Read by RequestTemperature to decide whether the extruder must be prepared without
        /// support parts.
        /// </summary>
        public bool GetForceSupport()
        {
            return forceSupport;
        }

        public void SetForceSupport(bool value)
        {
            forceSupport = value;
        }

        /// <summary>
        /// True when the model layer has at least one part. PrintModel returns early otherwise.
        /// </summary>
        public bool HasModelContours()
        {
            return visibleHulls.GetParts() != null && visibleHulls.GetParts().Any();
        }

        /// <summary>
        /// Funkcja rozplanowuje wypełnienie podpór.
        /// </summary>
        public void ApplySupportPlan()
        {
            // The support component plans all four support layers together. Only interface, small
            // and regular support get planned infill back; the auxiliary layer takes part in
            // planning only.
            infillComponent.Plan(supportHulls.GetPolygons(), smallHulls.GetPolygons(), interfaceHulls.GetPolygons(), auxiliaryHulls.GetPolygons());
            interfaceHulls.SetPlannedInfill(infillComponent.GetInterfaceInfill());
            smallHulls.SetPlannedInfill(infillComponent.GetSmallInfill());
            supportHulls.SetPlannedInfill(infillComponent.GetSupportInfill());
        }

        /// <summary>
        /// Funkcja drukuje wypełnienie wyspy podpory.
        /// </summary>
        /// <param name="part">Część warstwy.</param>
        public void PrintIsland(NestedListFlattener part)
        {
            // Pools every infill list of the island into one list. Each edge is tagged in place
            // with a category, and that category later chooses its support feed.
            List<Edge> edges = new List<Edge>();
            if (part.Fill != null)
            {
                part.Fill.ForEach(s => s.SetCategory(InfillCategory.Visible));
                edges.AddRange(part.Fill);
            }

            if (part.GetBottomInfill() != null)
            {
                part.GetBottomInfill().ForEach(s => s.SetCategory(InfillCategory.Bottom));
                edges.AddRange(part.GetBottomInfill());
            }

            if (part.GetTopInfill() != null)
            {
                part.GetTopInfill().ForEach(s => s.SetCategory(InfillCategory.Top));
                edges.AddRange(part.GetTopInfill());
            }

            if (part.GetSmallInfill() != null)
            {
                part.GetSmallInfill().ForEach(s => s.SetCategory(InfillCategory.Small));
                edges.AddRange(part.GetSmallInfill());
            }

            if (part.GetSmallTopInfill() != null)
            {
                part.GetSmallTopInfill().ForEach(s => s.SetCategory(InfillCategory.SmallTop));
                edges.AddRange(part.GetSmallTopInfill());
            }

            // Both ends of every edge, flattened to Z 0, feed the search for free chain ends
            // below.
            List<Point3> points = new List<Point3>();
            foreach (Edge edge in edges)
            {
                points.Add(new Point3(edge.Start.X, edge.Start.Y, 0d));
                points.Add(new Point3(edge.End.X, edge.End.Y, 0d));
            }

            // Endpoints whose X and Y were already seen are passed to Remove instead of being
            // added again. The remaining points serve as restart positions for the chain walk.
            List<Point3> endPoints = prepareCornerPoints(points);
            Edge current = null;
            // Greedy chain walk. Each pass prints one edge and removes it, so the loop runs once
            // per edge.
            while (edges.Count > 0)
            {
                bool first = false;
                bool restart = false;
                // The very first edge starts at the free end nearest the cursor and forces a
                // travel there.
                if (current == null)
                {
                    current = FindClosestInFirst(edges, endPoints);
                    first = true;
                    restart = true;
                }
                else
                {
                    // Otherwise the next edge must touch the cursor within 0.01. When none does,
                    // the walk restarts at the next free end; this counts as a restart, but it
                    // does not force a travel.
                    current = FindMinDistanceFunction(edges, current);
                    if (current == null)
                    {
                        current = FindClosestInFirst(edges, endPoints);
                        restart = true;
                    }
                }

                bool crossing = false;
                // On a restart with Z lift enabled, the straight line from the cursor to the new
                // edge is tested against the model outlines. Two or more crossings mark the move
                // as passing over the model.
                if (restart && data.R_LiftZEnable)
                {
                    LongPair start = machine.GetCursorPoint();
                    // Edge coordinates are in model units; multiplying by 1e+07 gives the integer
                    // LongPair scale used by the polygon helpers.
                    LongPair end = new LongPair((long)(current.Start.X * 1e+07), (long)(current.Start.Y * 1e+07));
                    if (ListComparers.SegmentIntersectionsWithPolygons(visibleHulls.GetPolygons(), start, end).Skip(1).Any())
                    {
                        crossing = true;
                    }
                }

                // The edge's category picks its support feed; for example, Top gives
                // SupportTopInfill. On layer 0, a nonzero first-layer support feed replaces it for
                // every edge.
                FeedType feedType = supportFeedTypes[current.GetCategory()];
                if (layerIndex == 0 && data.FL_SupportFeed != 0f)
                {
                    feedType = FeedType.FirstLayerSupport;
                }

                // The first edge forces a travel, and a Z lift is allowed only when the move was
                // found to cross the model.
                SetPathDataDependingOnType(current, first, feedType, crossing);
                edges.Remove(current);
            }
        }

        /// <summary>
        /// Tags every edge of a list with one category and appends the list, or puts it in front
        /// when insertFirst is set. A null list is ignored. The edges are the part's own objects,
        /// so the tag stays on them.
        /// </summary>
        private static void AddCategorized(List<Edge> target, List<Edge> edges, InfillCategory category, bool insertFirst = false)
        {
            if (edges == null)
                return;
            edges.ForEach(s => s.SetCategory(category));
            if (insertFirst)
            {
                target.InsertRange(0, edges);
                return;
            }

            target.AddRange(edges);
        }

        /// <summary>
        /// Decides whether the travel to the next infill edge should go around holes, and returns
        /// the path when it should. It gives up when hole avoidance is off, when the move is not
        /// longer than R_MinLenght, or when the part has 1000 points or more.
        /// </summary>
        private bool TryFindHoleDetour(NestedListFlattener polygonNode, Edge connect, out List<LongPair> intersectingPath)
        {
            intersectingPath = null;
            if (!(data.AvoidHoles > 0f) || !(machine.Cursor.Distance2(connect.Start) > data.R_MinLenght))
                return false;
            if (polygonNode.GetPointCount() >= 1000)
                return false;

            var startPoint = machine.GetCursorPoint();
            var endPoint = new LongPair((long)(connect.Start.X * 1e+07), (long)(connect.Start.Y * 1e+07));

            // Crossings of the straight travel with the part's offset polygons, sorted from the
            // cursor outward. The span from the first to the last crossing measures how much of
            // the move lies across the outlines.
            List<LongPair> toFill = ListComparers.SegmentIntersectionsWithPolygons(polygonNode.GetOffsetPolygons(), startPoint, endPoint)
                .OrderBy(p => ListComparers.SquaredDistance(p, startPoint))
                .ToList();
            double distance = 0;
            if (toFill.Count > 1)
                distance = ListComparers.Distance(toFill.First(), toFill.Last());

            // A detour is used only when that span exceeds AvoidHoles in scaled units; for
            // example, AvoidHoles 2 needs a span over 2e+07. With fewer than two crossings the
            // span stays 0, so there is no detour.
            if (!(distance > data.AvoidHoles * 1e+07f))
            {
                return false;
            }

            // The avoidance area is built once per part and cached on it, so later edges of the
            // same part reuse it.
            if (polygonNode.GetAvoidanceArea() == null)
                polygonNode.SetAvoidanceArea(new HoleAvoidanceArea(polygonNode.GetOffsetPolygons(), 5f,
                    data.AvoidHolesOffset * 1e+07f));
            intersectingPath = polygonNode.GetAvoidanceArea().FindPath(startPoint, endPoint);
            // An empty path counts as no detour.
            return intersectingPath != null && intersectingPath.Any();
        }

        /// <summary>
        /// Funkcja drukuje drugie kontury wypełnień części.
        /// </summary>
        /// <param name="polygonNode">Część warstwy.</param>
        /// <param name="hull">Flaga pominięcia.</param>
        /// <param name="startOnB1X">Punkt, w pobliżu którego wybierane są kontury.</param>
        private void HandlePolygonContour(NestedListFlattener polygonNode, bool hull, LongPair? startOnB1X)
        {
            // hull is passed as the first-execution flag, so second contours are not printed on
            // the first execution.
            if (hull)
                return;
            // Collects the second contours of each kind whose print option is on. Bridge second
            // contours are filed under Bottom and so print with the bottom contour feed.
            Dictionary<List<LongPair>, InfillCategory> polygonsToDraw =
                new Dictionary<List<LongPair>, InfillCategory>();
            ProcessPolygonNode(polygonNode.GetVisibleSecondContours(), startOnB1X, polygonsToDraw,
                InfillCategory.Visible, data.VD_PrintSecondContour);
            ProcessPolygonNode(polygonNode.GetTopSecondContours(), startOnB1X, polygonsToDraw,
                InfillCategory.Top, data.VT_PrintSecondContour);
            ProcessPolygonNode(polygonNode.GetBottomSecondContours(), startOnB1X, polygonsToDraw,
                InfillCategory.Bottom, data.VB_PrintSecondContour);
            ProcessPolygonNode(polygonNode.GetBridgeSecondContours(), startOnB1X, polygonsToDraw,
                InfillCategory.Bottom, data.PRINT_BRIDGE);
            ProcessPolygonNode(polygonNode.GetInvisibleSecondContours(), startOnB1X, polygonsToDraw,
                InfillCategory.Invisible, data.IV_PrintSecondContour);
            // The collected contours are printed nearest-first from the cursor. Each one is
            // removed from the list until the list is empty.
            List<List<LongPair>> list = polygonsToDraw.Keys.ToList();
            while (list.Count > 0)
            {
                LongPair pt = machine.GetCursorPoint();
                var closest = FindClosestContour(list, pt);
                list.Remove(closest);

                InfillCategory type = polygonsToDraw[closest];
                FeedType visibleType;
                // Visible, Top and Bottom keep their own contour feeds. Any other category, here
                // Invisible, uses the invisible contour feed.
                switch (type)
                {
                    case InfillCategory.Visible:
                        visibleType = FeedType.VisibleInfillContour;
                        break;
                    case InfillCategory.Top:
                        visibleType = FeedType.VisibleTopInfillContour;
                        break;
                    case InfillCategory.Bottom:
                        visibleType = FeedType.VisibleBottomInfillContour;
                        break;
                    default:
                        visibleType = FeedType.InvisibleInfillContour;
                        break;
                }

                // Printed as non-primary with contourExists false. As a result, no infill run is
                // added at the start, and PrintContour drops the entrance, the start skip and the
                // end cut.
                PrintContour(closest, visibleType, true, false, false, false, false, false, polygonNode, false);
            }
        }

        /// <summary>
        /// Moves contours from a source list into the draw set under one category. Nothing happens
        /// when the list is empty or the enable flag is off. Without a start point every contour is
        /// taken; with one, only contours whose distance reported by FindClosestPoint is under
        /// 1.5e+07 are taken. Taken entries are set to null in the source list, so they cannot be
        /// taken twice, and the list's length and indexes stay unchanged.
        /// </summary>
        private static void ProcessPolygonNode(List<List<LongPair>> polygonNode,
            LongPair? startOnB1X, IDictionary<List<LongPair>, InfillCategory> onB1XB1, InfillCategory type,
            bool t10PlayAround2)
        {
            if (polygonNode == null || !polygonNode.Any() || !t10PlayAround2)
                return;

            for (int index = 0;
                 index < polygonNode.Count;
                 index++)
            {
                if (polygonNode[index] == null)
                    continue;

                double distance = -1;
                if (startOnB1X.HasValue)
                {
                    SeamPathPlanner.FindClosestPoint(startOnB1X.Value,
                        polygonNode[index], out distance, out LongPair _);
                }

                if (!startOnB1X.HasValue || distance < 1.5e+07)
                {
                    onB1XB1.Add(polygonNode[index], type);
                    polygonNode[index] = null;
                }
            }
        }

        /// <summary>
        /// Funkcja drukuje kontur wraz z konturami wewnętrznymi.
        /// </summary>
        /// <param name="polygons">Kontur.</param>
        /// <param name="innerContours">Kontury wewnętrzne.</param>
        /// <param name="visibleType">Typ konturu.</param>
        /// <param name="visibleType1">Typ konturów wewnętrznych.</param>
        /// <param name="shift">Flaga dojazdu do początku konturu.</param>
        /// <param name="hole">Flaga otworu.</param>
        /// <param name="last">Flaga wysuwu w biegu jałowym.</param>
        /// <param name="polygonNode">Część warstwy.</param>
        /// <param name="support">Flaga podpory.</param>
        public void PrintContours(List<LongPair> polygons, List<List<LongPair>> innerContours, FeedType visibleType, FeedType visibleType1, bool shift = true, bool hole = false, bool last = false, NestedListFlattener polygonNode = null, bool support = false)
        {
            bool extrude = false;
            // Recorded before the option below can clear the list, so the outer contour still
            // knows that inner contours exist.
            var contourExists = innerContours != null && innerContours.Count > 0;
            // With second contours last, no inner contour is paired here. The caller's list is
            // left untouched, so its contours stay for whatever prints them later.
            if (data.IsSecondContourLast)
                innerContours = null;

            // Default order: the outer contour comes first, with forward idle only when the caller
            // asked for it and a travel leads there. Every later contour travels to its start.
            if (!data.IsSecondContourFirst)
            {
                PrintContour(polygons, visibleType, shift, false, hole, true, contourExists, last & shift, polygonNode, support);
                shift = true;
                extrude = data.R_ForceBetweenContours;
            }

            // Inner contours that lie within the contour offset of this outline are removed from
            // innerContours and printed with it. Unmatched ones remain in the caller's list.
            List<List<LongPair>> nestedContours = FindNestedContours(polygons, innerContours) ?? new List<List<LongPair>>(0);

            List<LongPair> secondFirstStart = null;
            if (nestedContours.Count > 0 && data.IsSecondContourFirst)
            {
                // When the second contour is printed first, the one nearest the outer seam is held
                // back and printed right before the outer contour; without a planned seam the
                // cursor position is used.
                var closest = FindClosestContour(nestedContours, contourStartPoints.TryGetValue(polygons, out LongPair seam) ? seam : machine.GetCursorPoint());
                nestedContours.Remove(closest);
                secondFirstStart = closest;
            }

            // The remaining nested contours are printed nearest-first from wherever the previous
            // one ended.
            while (nestedContours.Count > 0)
            {
                var poly = FindClosestContour(nestedContours, machine.GetCursorPoint());
                nestedContours.Remove(poly);
                machine.Log(StringLookup.StringTable.Get(28584));
                PrintContour(poly, visibleType1, shift, extrude, hole, false, contourExists, last & shift, polygonNode, support);
                machine.Log(StringLookup.StringTable.Get(28620));
                shift = true;
                extrude = data.R_ForceBetweenContours;
            }
            // The held-back contour is printed last among the inner ones, so the outer contour
            // follows it directly.
            if (secondFirstStart != null)
            {
                machine.Log(StringLookup.StringTable.Get(28664));
                PrintContour(secondFirstStart, visibleType1, shift, extrude, hole, false, contourExists, last & shift, polygonNode, support);
                machine.Log(StringLookup.StringTable.Get(28710));
                shift = true;
                extrude = data.R_ForceBetweenContours;
            }

            // In second-first mode the outer contour closes the sequence, without forward idle.
            if (data.IsSecondContourFirst)
            {
                PrintContour(polygons, visibleType, shift, extrude, hole, true, contourExists, false, polygonNode, support);
            }
        }

        /// <summary>
        /// Funkcja zwraca kwadrat najmniejszej odległości odcinka od konturu.
        /// </summary>
        public double ContourDistance(LineSegment segment, List<LongPair> contour)
        {
            // An empty contour reports distance 0, so FindNestedContours matches it with any
            // segment.
            if (contour.Count == 0)
                return 0d;

            // Takes the smallest squared gap found from each polygon vertex to the segment and
            // from both segment ends to each polygon edge, including the closing edge. Any exact
            // contact returns 0 at once.
            double minDistance = double.MaxValue;
            for (int index = 0; index < contour.Count; index++)
            {
                double distance = segment.SquaredDistanceTo(contour[index]);
                if (distance == 0d)
                    return 0d;
                if (distance < minDistance)
                    minDistance = distance;

                LineSegment edge = new LineSegment(contour[index], contour[(index + 1) % contour.Count]);
                distance = edge.SquaredDistanceTo(segment.GetStart());
                if (distance == 0d)
                    return 0d;
                if (distance < minDistance)
                    minDistance = distance;

                distance = edge.SquaredDistanceTo(segment.GetEnd());
                if (distance == 0d)
                    return 0d;
                if (distance < minDistance)
                    minDistance = distance;
            }

            return minDistance;
        }

        /// <summary>
        /// Funkcja wybiera kontury wewnętrzne leżące przy danym konturze.
        /// </summary>
        public List<List<LongPair>> FindNestedContours(List<LongPair> contour, List<List<LongPair>> candidates)
        {
            // A null candidate list yields null, which PrintContours turns into an empty list.
            if (candidates == null)
                return null;

            List<List<LongPair>> nested = new List<List<LongPair>>();
            // Walks every edge of the outline, closing edge included, and for each edge takes the
            // first candidate whose distance is at most the contour offset plus one scaled unit.
            // For example, IV_ContourOffset 0.4 allows up to 4,000,001.
            for (int index = 0; index < contour.Count; index++)
            {
                LineSegment segment = new LineSegment(contour[index], contour[(index + 1) % contour.Count]);
                foreach (List<LongPair> candidate in candidates)
                {
                    if (Math.Sqrt(ContourDistance(segment, candidate)) <= data.IV_ContourOffset * 1e+07f + 1f)
                    {
                        nested.Add(candidate);
                        break;
                    }
                }

                // Matched candidates are removed from the caller's list during the walk, so each
                // contour is taken once and later edges test only the rest.
                foreach (List<LongPair> found in nested)
                {
                    candidates.Remove(found);
                }
            }

            return nested;
        }

        /// <summary>
        /// Funkcja generuje warstwę.
        /// </summary>
        /// <returns>Zwraca punkty szwu i wielokąty warstwy dla następnej warstwy.</returns>
        public Tuple<HashSet<LongPair>, List<List<List<LongPair>>>> GenerateLayer()
        {
            // The state carried by SetState becomes this layer's previous state before any seam
            // planning reads it.
            previousSeamPoints = seamPointsState;
            previousLayerPolygons = layerPolygonsState;
            float length = 0;
            // Model seams are planned first and fill the start-point table. Support seams are then
            // merged into the same table.
            if (data.VERTICAL_SEAM)
                BuildVerticalSeamPaths();
            else
                BuildNearestSeamPaths();
            BuildSupportSeamPaths();
            // Estimated layer time: model parts through EstimatePartTime, plus regular, interface
            // and small support path lengths divided by their speeds per second. Auxiliary support
            // is not counted.
            if (visibleHulls.GetParts() != null)
                length = (float)visibleHulls.GetParts().Sum(x => EstimatePartTime(x));
            var sb = CalculateContourLength(supportHulls);
            var sid = CalculateContourLength(interfaceHulls);
            var sgd = CalculateContourLength(smallHulls);
            length += (float)(sb / ToPerSecond(data.SB_Speed) + sid / ToPerSecond(data.SS_Speed) + sgd / ToPerSecond(data.SG_InfillSpeed));
            machine.Log(StringLookup.StringTable.Get(28764) + length.ToString());
            // Some printer models use the simpler fan rule, which ignores the layer number and the
            // full-speed options for top and visible infill.
            if (FanSpeedRule.UsesSimpleAutofan(infillStrategy.GetPrinterModel()))
                UpdateSimpleAutofan(length);
            else
                UpdateAutofan(length);

            // Layers faster than the minimal time are slowed in proportion. For example, 6
            // estimated against a minimum of 10 gives 0.6. Longer layers leave the factor
            // unchanged.
            if (length < data.SL_LayerMinimalTime)
                speedMultipler = length / data.SL_LayerMinimalTime;
            bool firstMaterial = (this.layerIndex == 0);
            // The layer is started and progress is reported only after planning. The generator
            // then runs with this planner and the machine's current tool.
            machine.StartLayer(layerIndex);
            progressSink?.OnLayerPlanned();
            infillStrategy.CreateGenerator(this, data).Generate(firstMaterial, machine.GetTool());
            // The seams and part polygons gathered while printing become the carried state and are
            // returned for the next layer's SetState.
            seamPointsState = currentSeamPoints;
            layerPolygonsState = currentLayerPolygons;
            return new Tuple<HashSet<LongPair>, List<List<List<LongPair>>>>(seamPointsState, layerPolygonsState);
        }

        /// <summary>
        /// Funkcja drukuje podpory warstwy.
        /// </summary>
        public void AssembleSupports()
        {
            // Does nothing when no support layer has parts, so no tool change is sent.
            if (!HasSupportContours())
                return;
            machine.Log(StringLookup.StringTable.Get(28790) + layerIndex.ToString());
            // All support uses the support extruder, in this order: regular support, then small
            // support, then interface.
            machine.SetTool(data.ExtruderNrSupport);

            // Regular support prints contours, except in lite mode for parts that have fill, and
            // follows the support component's contour-first setting.
            PrintSupportLayer(supportHulls, true, FeedType.SupportContour, data.SUPPORT_LITE,
                infillComponent.IsContourFirst());
            if (smallHulls.GetParts() != null)
            {
                machine.Log(StringLookup.StringTable.Get(28810) + layerIndex.ToString());
                // Small support prints its islands without contours.
                PrintSupportLayer(smallHulls, false, FeedType.SupportSmallContour, false, false);
            }

            machine.Log(StringLookup.StringTable.Get(28840) + layerIndex.ToString());
            // Interface contours are printed only when their contour feed is positive, and always
            // before the interface fill.
            bool extrude = data.SS_ContourFeed > 0f;
            PrintSupportLayer(interfaceHulls, extrude, FeedType.SupportInterfaceContour, false, true);
        }

        /// <summary>
        /// Funkcja drukuje model warstwy.
        /// </summary>
        /// <param name="firstExecution">Flaga pierwszego wykonania.</param>
        public void PrintModel(bool firstExecution)
        {
            if (!HasModelContours())
                return;
            // A copy of the part list is consumed, so the layer's own list stays intact.
            List<NestedListFlattener> polygonNodes = new List<NestedListFlattener>(this.visibleHulls.GetParts());

            // With previous polygons, parts are taken in the order OrderLayerParts returns.
            // Without them, parts are taken nearest-first from the cursor.
            if (previousLayerPolygons.Count > 0)
                polygonNodes = OrderLayerParts(polygonNodes, previousLayerPolygons);

            while (polygonNodes.Count > 0)
            {
                NestedListFlattener polygon = previousLayerPolygons.Count > 0
                    ? polygonNodes.First()
                    : FindClosestPart(polygonNodes, machine.Cursor);
                polygonNodes.Remove(polygon);
                // Each printed part's polygons are recorded so the next layer can follow this
                // order.
                currentLayerPolygons.Add(polygon.GetPolygons());
                machine.SetTool(data.ExtruderNrModel);
                // Parts with a short outline print feeds that use the polygon multiplier at a
                // reduced rate. For example, PolygonLenght 20 and PolygonPercentage 50 give 0.5
                // for outlines under 20 model units; other parts use 1.
                if (ListComparers.PathLength(polygon.GetOuterContour()) < data.PolygonLenght * 1e+07f)
                    penMultipler = 0.01f * data.PolygonPercentage;
                else
                    penMultipler = 1;

                // Offset polygons are built once and cached on the part. The hole detours in
                // PrintContour and TryFindHoleDetour read them.
                if (polygon.GetOffsetPolygons() == null)
                    polygon.SetOffsetPolygons(PolygonOperations.PolygonExtensions.OffsetPaths(polygon.GetPolygons(), 1e+06,
                        data.SL_ContourOffset, false));

                // Second contours come before the outlines. On the first execution they are
                // skipped.
                HandlePolygonContour(polygon, firstExecution, null);
                if (polygon.GetOuterContour() != null)
                {
                    // Counts all infill edges of the part. When there are none, the outline is
                    // printed with forward idle allowed.
                    int i = (polygon.GetVisibleInfill()?.Count ?? 0) + (polygon.GetInvisibleInfill()?.Count ?? 0) +
                            (polygon.GetTopInfill()?.Count ?? 0) + (polygon.GetBottomInfill()?.Count ?? 0) +
                            (polygon.GetBridgeInfill()?.Count ?? 0) +
                            (polygon.GetSmallInfill()?.Count ?? 0) + (polygon.GetSmallTopInfill()?.Count ?? 0);

                    // On the first execution no inner contours are paired with the outline or
                    // holes, so all of them fall to the loop below.
                    PrintContours(polygon.GetOuterContour(),
                        firstExecution ? null : polygon.GetInnerContours(), FeedType.ModelContour,
                        FeedType.ModelInvisibleContour, true, false, i == 0, polygon, false);
                }

                if (polygon.GetHoleContours() != null)
                {
                    // Holes are printed nearest-first and removed from the part as they go. The
                    // loop ends once only null entries remain.
                    while (polygon.GetHoleContours().Any(x => x != null))
                    {
                        var hole = FindClosestContour(polygon.GetHoleContours(), machine.GetCursorPoint());
                        if (hole != null)
                        {
                            PrintContours(hole, firstExecution ? null : polygon.GetInnerContours(),
                                FeedType.ModelContour,
                                FeedType.ModelInvisibleContour, true, true, false, polygon, false);
                            polygon.GetHoleContours().Remove(hole);
                        }
                    }
                }

                // Inner contours left in the part's list are printed here in list order. Each gets
                // its table entry replaced by the point nearest the cursor, which PrintContour
                // then uses as its start.
                if (polygon.GetInnerContours() != null && polygon.GetInnerContours().Any())
                {
                    foreach (var item in polygon.GetInnerContours())
                    {
                        this.contourStartPoints.Remove(item);
                        this.contourStartPoints.Add(item, SeamPathPlanner.ClosestPointOnPolygon(machine.GetCursorPoint(), item));
                        PrintContour(item, FeedType.ModelInvisibleContour, true, false, false, false, false, false, polygon, false);
                    }
                }

                // Infill goes last, after every contour of the part.
                PrintAllContours(polygon, FeedType.ModelContour,
                    FeedType.ModelInvisibleContour, firstExecution);
            }
        }

        /// <summary>
        /// Prints a run of up to about 10 model units of invisible, visible or bottom infill found
        /// at a contour's start point. Those edges are taken out of the part's own infill lists, so
        /// they are not printed again with the rest of the fill.
        /// </summary>
        private void SelectCustomThreadDetails(NestedListFlattener polygonNode, Point3 point)
        {
            List<Tuple<List<Edge>, bool, FeedType>> infills =
                new List<Tuple<List<Edge>, bool, FeedType>>();
            infills.Add(new Tuple<List<Edge>, bool, FeedType>(
                polygonNode?.GetInvisibleInfill(), data.IV_PrintSecondContour,
                FeedType.InvisibleInfill));
            infills.Add(new Tuple<List<Edge>, bool, FeedType>(
                polygonNode?.GetVisibleInfill(), data.VD_PrintSecondContour,
                FeedType.VisibleInfill));
            infills.Add(new Tuple<List<Edge>, bool, FeedType>(
                polygonNode?.GetBottomInfill(), data.VB_PrintSecondContour,
                FeedType.VisibleBottomInfill));
            if (infills.All(
                    infill => infill.Item1 == null || infill.Item1.Count == 0))
            {
                return;
            }

            // Length budget for the run. Each taken edge's length is subtracted, and the walk
            // stops once the budget is used up.
            double minDistance = 10;

            // Fails when no eligible edge end lies within R_MinLenght of the start point.
            if (!FindClosestInfill(infills, point, out var poly, out var replace, out var index, out var position,
                    out var type))
                return;

            // RewrPoints picks the walking side. A result of 0 or below is stored as -1, which
            // walks toward lower indexes; anything above is stored as 0.
            int direction = RewrPoints(point, poly, position, ref index);
            direction = direction <= 0 ? -1 : 0;

            LinkedList<Edge> usedConnect = new LinkedList<Edge>();
            Point3 prevEndPoint;

            // Walking backward, each edge's End must meet the previous Start. Walking forward,
            // each Start must meet the previous End.
            if (direction != 0)
            {
                prevEndPoint = poly[index].End;
            }
            else
                prevEndPoint = poly[index].Start;

            // With direction 0 the index stays put. RemoveAt shifts the following edge into that
            // slot, so the walk still moves forward through the list.
            while (minDistance > 0 && (index >= 0 && index < poly.Count))
            {
                var item = poly[index];
                double currDistance = (direction != 0 ? item.End : item.Start).Distance2Squared(prevEndPoint);

                // A gap longer than R_MinLenght ends the run. Invisible infill also stops at gaps
                // over the infill jump distance.
                if (currDistance > minTravelDistanceSquared ||
                    (type == FeedType.InvisibleInfill && currDistance > infillJumpDistanceSquared))
                    break;

                // AddFirst reverses the collection order, so the edge found first is printed last.
                usedConnect.AddFirst(item);
                poly.RemoveAt(index);
                minDistance -= usedConnect.First().Length();
                index += direction;
                prevEndPoint = (direction != 0 ? item.Start : item.End);
            }

            machine.Log(StringLookup.StringTable.Get(28880));
            foreach (var connect in usedConnect)
            {
                // Forward runs are also reversed edge by edge. Together with the reversed order,
                // this prints the run backward along the list.
                if (direction == 0)
                    connect.Reverse();

                // When the run's infill type has its second-contour option on, fill connectors in
                // the run are skipped. The rest print with lift allowed and no forced travel.
                if (!replace || connect.GetKind() != EdgeKind.FillConnector)
                    SetPathDataDependingOnType(connect, false, type, true);
            }
        }

        /// <summary>
        /// Chooses which neighbour of edge idx to extend toward. A single edge keeps the incoming
        /// direction. At the ends of the list the only neighbour is chosen; otherwise the side with
        /// the smaller squared gap wins, and the incoming direction is kept when the two gaps
        /// differ by less than 1. For example, a gap of 0.2 to the next edge and 5 to the previous
        /// one gives +1.
        /// </summary>
        private int RewrPoints(Point3 pos, List<Edge> pol, int direction, ref int idx)
        {
            if (pol.Count == 1) return direction;
            int dir;
            if (idx >= pol.Count - 1) dir = -1;
            else if (idx == 0) dir = 1;
            else
            {
                double nextGap, previousGap;

                nextGap = pol[idx].End.Distance2Squared(pol[idx + 1].Start);
                previousGap = pol[idx].Start.Distance2Squared(pol[idx - 1].End);
                if (Math.Abs(nextGap - previousGap) < 1)
                    dir = direction;
                else
                    dir = nextGap > previousGap ? -1 : 1;
            }

            // When the choice differs from the incoming direction and the edge's opposite end is
            // farther than R_MinLenght from pos, the start index moves one step in the new
            // direction.
            if (dir != direction)
            {
                if ((direction > 0 ? pol[idx].End.Distance2Squared(pos) : pol[idx].Start.Distance2Squared(pos)) >
                    minTravelDistanceSquared)
                    idx += dir;
            }

            return dir;
        }

        /// <summary>
        /// Searches every non-null infill list for the non-connector edge end nearest the given
        /// point. It returns that list with its second-contour flag, feed type, edge index and the
        /// matched end: 1 for Start, -1 for End.
        /// </summary>
        private bool FindClosestInfill(List<Tuple<List<Edge>, bool, FeedType>> polygons, Point3 filledPosition, out List<Edge> fillPol, out bool replace, out int idx, out int direction, out FeedType polType)
        {
            double minDist = double.MaxValue;
            fillPol = null;
            idx = -1;
            direction = 0;
            replace = false;
            polType = FeedType.Unknown;
            foreach (var triplet in polygons)
            {
                if (triplet.Item1 == null)
                    continue;

                int tempDirection, tempIndex;
                double dist = FindClosePoint(triplet.Item1, filledPosition, out tempIndex, out tempDirection);

                if (dist < minDist)
                {
                    minDist = dist;
                    idx = tempIndex;
                    fillPol = triplet.Item1;
                    direction = tempDirection;
                    replace = triplet.Item2;
                    polType = triplet.Item3;
                }
            }

            // Squared distances are compared, so the nearest end must lie within R_MinLenght.
            if (minDist > minTravelDistanceSquared)
                return false;

            // For patterns other than rectilinear, the list is reordered in place into a path from
            // the cursor and the index is looked up again.
            if (printSettings.InfillPattern != InfillPattern.rectilinear)
            {
                List<Edge> ordered = PathOrdering.OrderFromPoint(fillPol, machine.Cursor).ToList();
                fillPol.Clear();
                fillPol.AddRange(ordered);
                FindClosePoint(fillPol, filledPosition, out idx, out direction);
            }

            return true;
        }

        /// <summary>
        /// Returns the squared distance to the nearest end of any non-connector edge, with that
        /// edge's index and 1 for Start or -1 for End; Start wins a tie. With no such edge, the
        /// index stays -1 and the distance is double.MaxValue.
        /// </summary>
        private double FindClosePoint(List<Edge> poly, Point3 position, out int idx, out int direction)
        {
            idx = -1;
            direction = 0;
            double minDist = double.MaxValue;
            for (int i = 0; i < poly.Count; i++)
            {
                double dist;
                var connect = poly[i];
                if (connect.GetKind() == EdgeKind.FillConnector)
                    continue;

                if ((dist = position.Distance2Squared(connect.Start)) < minDist)
                {
                    minDist = dist;
                    direction = 1;
                    idx = i;
                }

                if ((dist = position.Distance2Squared(connect.End)) < minDist)
                {
                    minDist = dist;
                    direction = -1;
                    idx = i;
                }
            }

            return minDist;
        }

        /// <summary>
        /// Funkcja drukuje wszystkie wypełnienia części.
        /// </summary>
        public void PrintAllContours(NestedListFlattener polygonNode, FeedType visibleType, FeedType visibleType1, bool firstExecution = false)
        {
            // first marks the part's first printed edge, which forces a travel to it.
            List<Edge> edges = new List<Edge>();
            bool first = true;
            // Every infill list is tagged and pooled. Bottom infill goes to the front when
            // VisibleBottomFirst is set, and the pool is then ordered from the cursor.
            AddCategorized(edges, polygonNode.GetVisibleInfill(), InfillCategory.Visible, false);
            AddCategorized(edges, polygonNode.GetInvisibleInfill(), InfillCategory.Invisible, false);
            AddCategorized(edges, polygonNode.GetTopInfill(), InfillCategory.Top, false);
            AddCategorized(edges, polygonNode.GetBottomInfill(), InfillCategory.Bottom, data.VisibleBottomFirst);
            AddCategorized(edges, polygonNode.GetSmallInfill(), InfillCategory.Small, false);
            AddCategorized(edges, polygonNode.GetSmallTopInfill(), InfillCategory.SmallTop, false);
            AddCategorized(edges, polygonNode.GetBridgeInfill(), InfillCategory.Bridge, false);
            edges = PathOrdering.OrderFromPoint(edges, machine.Cursor);
            while (edges.Count > 0)
            {
                Edge edge = edges.First();
                // Before each edge, a detour around holes is travelled when TryFindHoleDetour
                // finds one.
                if (TryFindHoleDetour(polygonNode, edge, out List<LongPair> detour))
                    TravelAlongPath(detour, true);

                InfillCategory category = edge.GetCategory();
                // An edge is printed on the first execution, when it is not a fill connector, or
                // when its category's second-contour option is off; connectors of the other
                // categories are skipped. Small and SmallTop never match these category tests, so
                // their connectors always print.
                if (firstExecution || edge.GetKind() != EdgeKind.FillConnector
                    || (category != InfillCategory.Visible || !data.VD_PrintSecondContour)
                    && (category != InfillCategory.Top || !data.VT_PrintSecondContour)
                    && (category != InfillCategory.Bottom || !data.VB_PrintSecondContour)
                    && (category != InfillCategory.Invisible || !data.IV_PrintSecondContour)
                    && (category != InfillCategory.Bridge || !data.BR_PrintSecondContour))
                {
                    SetPathDataDependingOnType(edge, first, infillFeedTypes[category], true);
                    first = false;
                }

                // Each edge is removed after it is handled, so the loop moves to the next one in
                // the ordered list.
                edges.Remove(edge);
            }
        }

        /// <summary>
        /// Asks the progress sink to prepare an extruder at this layer's height, selecting the
        /// given tool first. It is skipped without a sink, when the layer needs only the model
        /// extruder (no support and support not forced), or when a request was already made and
        /// force is off.
        /// </summary>
        public void RequestTemperature(int? tool, bool force)
        {
            if (progressSink == null)
                return;
            if (!GetForceSupport() && !HasSupportContours() && machine.GetTool() == data.ExtruderNrModel)
                return;
            if (!force && temperatureRequested)
                return;
            if (tool.HasValue)
                machine.SetTool(tool.Value);
            progressSink.PrepareExtruder(currentDepositionHeight, layerIndex, tool);
            temperatureRequested = true;
        }

        /// <summary>
        /// Clears the carried seam points and part polygons, so the next GenerateLayer starts
        /// without history.
        /// </summary>
        public void ResetLayerState()
        {
            layerPolygonsState = new List<List<List<LongPair>>>();
            seamPointsState = new HashSet<LongPair>();
        }

        /// <summary>
        /// From layer 3 on with autofan enabled, speed is either fixed or derived from layer time:
        /// 1 at or below the minimum time, 0 at or above the maximum, and linear between with a
        /// floor of 0.2. For example, min 10, max 30 and time 20 give 0.5, sent as 127. Time 28
        /// gives 0.1, which is raised to 0.2 and sent as 51.
        /// </summary>
        private void UpdateAutofan(float layerTime)
        {
            if (layerIndex > 2)
            {
                if (data.AutofanEnable)
                {
                    double speed;
                    if (data.AutofanFixedEnabled)
                        speed = data.AutofanFixedSpeed;
                    else if (layerTime <= data.AutofanMinTime)
                        speed = 1d;
                    else if (layerTime >= data.AutofanMaxTime)
                        speed = 0d;
                    else
                    {
                        speed = 1f - (layerTime - data.AutofanMinTime) / (data.AutofanMaxTime - data.AutofanMinTime);
                        if (speed < 0.2)
                            speed = 0.2;
                    }

                    // Top or visible infill paths with the max-fan option override the computed
                    // value with full speed 255.
                    if (visibleHulls.GetTopInfillPaths() != null && data.VT_UseFanMaxSpeed)
                        currentFanSpeed = 255;
                    else if (visibleHulls.GetVisibleInfillPaths() != null && data.VD_UseFanMaxSpeed)
                        currentFanSpeed = 255;
                    else
                        currentFanSpeed = (byte)(speed * 255d);
                    machine.SetFanSpeed(currentFanSpeed);
                    return;
                }

                // With autofan off, the additional fan speed is sent unchanged.
                currentFanSpeed = data.ADDITIONAL_FAN_SPEED;
                machine.SetFanSpeed(data.ADDITIONAL_FAN_SPEED);
                return;
            }

            // Layers 0 to 2 read RB_FanSpeed as a percentage, so 50 gives 127. When it is unset,
            // 51 is used.
            if (data.RB_FanSpeed.HasValue)
                currentFanSpeed = (byte)(data.RB_FanSpeed.Value * 255 / 100);
            else
                currentFanSpeed = 51;
            machine.SetFanSpeed(currentFanSpeed);
        }

        /// <summary>
        /// Applies the same time curve as UpdateAutofan, but on every layer and without the
        /// full-speed override for top or visible infill.
        /// </summary>
        private void UpdateSimpleAutofan(float layerTime)
        {
            if (data.AutofanEnable)
            {
                double speed;
                if (data.AutofanFixedEnabled)
                    speed = data.AutofanFixedSpeed;
                else if (layerTime <= data.AutofanMinTime)
                    speed = 1d;
                else if (layerTime >= data.AutofanMaxTime)
                    speed = 0d;
                else
                {
                    speed = 1f - (layerTime - data.AutofanMinTime) / (data.AutofanMaxTime - data.AutofanMinTime);
                    if (speed < 0.2)
                        speed = 0.2;
                }

                currentFanSpeed = (byte)(speed * 255d);
                machine.SetFanSpeed(currentFanSpeed);
                return;
            }

            currentFanSpeed = data.ADDITIONAL_FAN_SPEED;
            machine.SetFanSpeed(data.ADDITIONAL_FAN_SPEED);
        }

        /// <summary>
        /// Funkcja drukuje pojedynczy kontur.
        /// </summary>
        /// <param name="polygons">Punkty konturu.</param>
        /// <param name="type">Typ konturu.</param>
        /// <param name="shift">Flaga dojazdu do początku konturu.</param>
        /// <param name="extrude">Flaga ekstrudowania.</param>
        /// <param name="hole">Flaga otworu.</param>
        /// <param name="primary">Flaga konturu głównego.</param>
        /// <param name="contourExists">Flaga istnienia konturów.</param>
        /// <param name="forwardIdle">Flaga wysuwu w biegu jałowym.</param>
        /// <param name="newPolygon">Część warstwy.</param>
        /// <param name="support">Flaga podpory.</param>
        private void PrintContour(List<LongPair> polygons, FeedType type, bool shift = true,
            bool extrude = false, bool hole = false, bool primary = true, bool contourExists = true, bool forwardIdle = false,
            NestedListFlattener newPolygon = null, bool support = false)
        {
            // An empty contour prints nothing.
            if (polygons.Count == 0)
                return;
            machine.Log(StringLookup.StringTable.Get(19622));
            LongPair start;
            // The start is the planned seam when one exists. Otherwise the point nearest the
            // cursor is used; if it is not already a vertex, it is inserted after the index
            // FindClosestPoint returned, which changes the contour list in place.
            if (contourStartPoints.ContainsKey(polygons))
            {
                start = contourStartPoints[polygons];
            }
            else
            {
                int closestIndex = SeamPathPlanner.FindClosestPoint(machine.GetCursorPoint(), polygons, out double _, out LongPair closest);
                start = closest;
                if (!polygons.Contains(closest))
                    polygons.Insert((closestIndex + 1) % polygons.Count, closest);
            }

            // With InfillLineStart set, primary contours first print a short infill run at the
            // start point, given in model units.
            if (data.InfillLineStart & primary)
                SelectCustomThreadDetails(newPolygon, new Point3(start.X / 1e+07, start.Y / 1e+07, 0d));

            // When part data is given, a travel that crosses the part's offset outlines may be
            // rerouted along a hole-avoiding path.
            if (newPolygon != null)
            {
                LongPair origin = machine.GetCursorPoint();
                LongPair target = start;
                List<LongPair> crossings = ListComparers.SegmentIntersectionsWithPolygons(newPolygon.GetOffsetPolygons(), origin, target)
                    .OrderBy(p => ListComparers.SquaredDistance(p, origin)).ToList();
                double crossingLength = 0d;
                if (crossings.Count > 1)
                {
                    crossingLength = ListComparers.Distance(crossings.First(), crossings.Last());
                }
                else if (crossings.Count == 1)
                {
                    Edge segment = new Edge(new Point3((double)target.X, (double)target.Y, 0d), new Point3((double)origin.X, (double)origin.Y, 0d));
                    double segmentLength = segment.Length();
                    segmentLength += 2e+06;
                    segment.SetLength(segmentLength);
                    segment.Reverse();
                    segmentLength += 2e+06;
                    segment.SetLength(segmentLength);
                    LongPair enlargedStart = new LongPair((long)segment.Start.X, (long)segment.Start.Y);
                    LongPair enlargedEnd = new LongPair((long)segment.End.X, (long)segment.End.Y);
                    crossings = ListComparers.SegmentIntersectionsWithPolygons(newPolygon.GetOffsetPolygons(), enlargedStart, enlargedEnd)
                        .OrderBy(p => ListComparers.SquaredDistance(p, enlargedStart)).ToList();
                    if (crossings.Count > 1)
                        crossingLength = ListComparers.Distance(crossings.First(), crossings.Last());
                }

                // A detour is taken only when the span exceeds AvoidHoles and the part has fewer
                // than 1000 points. The avoidance area is cached on the part.
                if (crossingLength > data.AvoidHoles * 1e+07f && newPolygon.GetPointCount() < 1000)
                {
                    if (newPolygon.GetAvoidanceArea() == null)
                        newPolygon.SetAvoidanceArea(new HoleAvoidanceArea(newPolygon.GetOffsetPolygons(), 5f, data.AvoidHolesOffset * 1e+07f));
                    List<LongPair> detour = newPolygon.GetAvoidanceArea().FindPath(origin, target);
                    if (detour != null)
                        TravelAlongPath(detour, true);
                }
            }

            int startIndex = polygons.IndexOf(start);
            double contourExits;
            double cursorRun;
            // Cut lengths come from the support settings for support, and otherwise from the
            // primary or second-contour settings. All are scaled to integer units.
            if (support)
            {
                contourExits = data.CutContourSupport * 1e+07f;
                cursorRun = data.CutContourSupportStart * 1e+07f;
            }
            else
            {
                contourExits = (primary ? data.CutContour : data.CutContourSecond) * 1e+07f;
                cursorRun = (primary ? data.CutContourStart : data.CutContourSecondStart) * 1e+07f;
            }

            // The contour is rotated so the start point comes first.
            var points = new List<LongPair>(polygons.Count);
            points.AddRange(polygons.Skip(startIndex));
            points.AddRange(polygons.Take(startIndex));
            int endCount = points.Count;

            double totalCutLength = 0;
            // Walks backward from the closing edge, adding edge lengths until the end cut would be
            // reached. endCount becomes the edge where printing stops, and contourExits becomes
            // the part of that edge left unprinted. With four edges of length 10 and a cut of 15,
            // the closing edge adds 10 and edge 2 reaches 20, so printing stops 5 short of that
            // edge's end.
            if (contourExits > 0)
            {
                endCount = points.Count - 1;
                for (; endCount > 0; endCount--)
                {
                    int edgeStartIndex = endCount;
                    int edgeEndIndex = (endCount + 1) % points.Count;
                    var edgeStart = points[edgeStartIndex];
                    var edgeEnd = points[edgeEndIndex];
                    Point3 endPoint = new Point3((double)(edgeEnd.X - edgeStart.X), (double)(edgeEnd.Y - edgeStart.Y), 0d);
                    if (totalCutLength + endPoint.Length >= contourExits)
                    {
                        contourExits -= totalCutLength;
                        break;
                    }

                    totalCutLength += endPoint.Length;
                }
            }

            double cutStartLength = data.ContourEntranceLength;
            // Non-primary contours with no inner contours get no entrance, no start skip and no
            // end cut. endCount keeps the value found above.
            if (!primary && !contourExists)
            {
                cutStartLength = 0;
                cursorRun = 0;
                contourExits = 0;
            }

            totalCutLength = 0;
            bool startCounting = cutStartLength != 0;
            // Visits points.Count + 1 edges, so the walk returns to the first point. Each step
            // goes to the edge's start: as a travel while shift is set, and as a printed line
            // otherwise.
            for (int edgeIndex = 0; edgeIndex < points.Count + 1; ++edgeIndex)
            {
                int edgeStartIndex = edgeIndex % points.Count;
                int edgeEndIndex = (edgeIndex + 1) % points.Count;
                var edgeStart = points[edgeStartIndex];
                var edgeEnd = points[edgeEndIndex];
                Point3 pt = new Point3((double)(edgeEnd.X - edgeStart.X), (double)(edgeEnd.Y - edgeStart.Y), 0d);
                // The start skip drops whole edges until the running length passes cursorRun, then
                // moves the start along that edge by the remainder. With edges of 10 and a skip of
                // 15, edge 0 is dropped and edge 1 starts at its midpoint; shift is still set, so
                // the head travels there.
                if (cursorRun > 0)
                {
                    totalCutLength += pt.Length;
                    if (totalCutLength < cursorRun)
                    {
                        continue;
                    }

                    var lengthNormal = (pt.Length - (totalCutLength - cursorRun)) / pt.Length;
                    pt.X *= lengthNormal;
                    pt.Y *= lengthNormal;

                    edgeStart.X += (long)pt.X;
                    edgeStart.Y += (long)pt.Y;
                    cursorRun = 0;
                }

                // May insert an angled entrance before the first point of a model contour. It
                // returns shift cleared when it has already travelled.
                shift = IntersectionWithThread(type, forwardIdle, points, edgeStartIndex, pt, cutStartLength,
                    edgeStart, shift, ref startCounting);

                SetPathpntValues(edgeStart, shift ? FeedType.Jump : type, currentDepositionHeight);
                // Forward idle runs only right after the travel to the start, and only when the
                // caller allowed it.
                if (forwardIdle & shift && data.R_ForwardIdle > 0f)
                    machine.ForwardIdle();
                shift = false;
                // At the stop edge the line runs toward that edge's end, minus the remaining cut.
                // With no cut the whole edge is printed, and when endCount equals the point count
                // this prints the first edge a second time.
                if (edgeIndex != endCount) continue;
                if (pt.Length > contourExits)
                {
                    var lengthNormal = (pt.Length - contourExits) / pt.Length;
                    pt.X *= lengthNormal;
                    pt.Y *= lengthNormal;
                    var exit = new LongPair((long)(edgeStart.X + pt.X), (long)(edgeStart.Y + pt.Y));
                    SetPathpntValues(exit, type, currentDepositionHeight);
                }

                // The optional exit move then follows, measured from the point after the stop
                // edge's start, and the method returns.
                ContourPathExitGenerate(type, pt, points, edgeStartIndex + 1, hole);
                return;
            }
        }

        /// <summary>
        /// Adds a lead-in to the first point of a model contour when an entrance length is set. The
        /// edge direction is rotated by the entrance angle and scaled to the entrance length; the
        /// head jumps to that offset point and prints into the contour start with the entrance
        /// feed. The lead-in is skipped when ArcAngleAtDistance at this point is above 2π minus a
        /// fixed constant. startCounting is cleared either way, so there is one attempt per
        /// contour.
        /// </summary>
        private bool IntersectionWithThread(FeedType type, bool forwardIdle, List<LongPair> points, int edgeStartIndex,
            Point3 pt, double cutStartLength, LongPair edgeStart, bool shift, ref bool startCounting)
        {
            if (!startCounting || type != FeedType.ModelContour)
                return shift;

            double angle = -data.ContourEntranceAngle * (Math.PI / 180);
            if (!(ListComparers.ArcAngleAtDistance(points, edgeStartIndex, 1e+07) - 2 * Math.PI > -1.046150353645401))
            {
                var offsetPoint = new Point3(pt);
                offsetPoint = offsetPoint.RotateZ(angle);
                offsetPoint.Normalize();
                offsetPoint.X *= cutStartLength * 1e+07;
                offsetPoint.Y *= cutStartLength * 1e+07;
                var startPnt = edgeStart;
                startPnt.X += (long)offsetPoint.X;
                startPnt.Y += (long)offsetPoint.Y;
                SetPathpntValues(startPnt, FeedType.Jump, currentDepositionHeight);
                if (forwardIdle && data.R_ForwardIdle > 0f)
                    machine.ForwardIdle();
                shift = false;
                // The cursor now sits at edgeStart, so the caller's next move to that point has
                // zero length and emits nothing.
                SetPathpntValues(edgeStart, FeedType.ModelContourEntrance, currentDepositionHeight);
            }

            startCounting = false;
            return shift;
        }

        /// <summary>
        /// Adds a short exit move after a model contour when ContourExitLength is positive. It runs
        /// along the last edge's direction, turned by the exit angle. Other feeds get no exit.
        /// </summary>
        private void ContourPathExitGenerate(FeedType visibleType, Point3 direction, List<LongPair> points, int position, bool hull)
        {
            if (data.ContourExitLength <= 0f || visibleType != FeedType.ModelContour)
                return;

            double angle = -data.ContourExitAngle * (Math.PI / 180);
            // outsideAngle is the outside angle at the exit point; when it is larger than the configured
            // exit angle, half of it is used so the exit move splits the corner.
            double outsideAngle = 2 * Math.PI - ListComparers.ArcAngleAtDistance(points, position, 1e+07);
            if (outsideAngle > angle)
                angle = outsideAngle / 2;

            Point3 offsetPoint = new Point3(direction);
            offsetPoint = offsetPoint.RotateZ(angle);
            offsetPoint.Normalize();
            offsetPoint *= (double)(data.ContourExitLength * 1e+07f);
            // The exit starts at the cursor, where the contour ended, and is printed with the exit
            // feed.
            var exitPnt = machine.GetCursorPoint();
            exitPnt.X += (long)offsetPoint.X;
            exitPnt.Y += (long)offsetPoint.Y;
            SetPathpntValues(exitPnt, FeedType.ModelContourExit, currentDepositionHeight);
        }

        /// <summary>
        /// Funkcja wyznacza początki konturów jako szew pionowy.
        /// </summary>
        public void BuildVerticalSeamPaths()
        {
            // Plans vertical seams for every model part, using the previous layer's seam points.
            // New seam points go into currentSeamPoints, and the whole start-point table is
            // replaced by the result.
            List<NestedListFlattener> polygonNodes = new List<NestedListFlattener>();

            if (visibleHulls.GetParts() != null)
                polygonNodes.AddRange(visibleHulls.GetParts());

            SeamPathPlanner seamPlanner = new SeamPathPlanner(data, layerIndex);
            seamPlanner.SetPreviousSeamPoints(previousSeamPoints.ToList());
            SeamPathPlanner planner = seamPlanner;
            var foundSupport = new List<KeyValuePair<List<LongPair>, LongPair>>();
            foreach (var item in polygonNodes)
            {
                foundSupport.AddRange(planner.PlanVerticalSeams(item, ref currentSeamPoints));
            }

            contourStartPoints = foundSupport.ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Funkcja wyznacza początki konturów najbliżej poprzednich punktów.
        /// </summary>
        private void BuildNearestSeamPaths()
        {
            // Works like BuildVerticalSeamPaths but calls PlanNearestSeams. It also replaces the
            // whole start-point table.
            List<NestedListFlattener> polygonNodes = new List<NestedListFlattener>();

            if (visibleHulls.GetParts() != null)
                polygonNodes.AddRange(visibleHulls.GetParts());

            SeamPathPlanner seamPlanner = new SeamPathPlanner(data, layerIndex);
            seamPlanner.SetPreviousSeamPoints(previousSeamPoints.ToList());
            SeamPathPlanner planner = seamPlanner;
            var foundSupport = new List<KeyValuePair<List<LongPair>, LongPair>>();
            foreach (var item in polygonNodes)
            {
                foundSupport.AddRange(planner.PlanNearestSeams(item, ref currentSeamPoints));
            }

            contourStartPoints = foundSupport.ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Funkcja wyznacza początki konturów podpór.
        /// </summary>
        private void BuildSupportSeamPaths()
        {
            // Plans seams for interface, small, regular and auxiliary support parts against
            // segments of the model contours offset by 500000 scaled units. One cache is shared by
            // all calls. With no model contours nothing is planned, and the table stays as the
            // model seam step left it.
            SeamPathPlanner f = new SeamPathPlanner(data, layerIndex);
            f.SetPreviousSeamPoints(previousSeamPoints.ToList());
            SeamPathPlanner supportGenerator = f;
            List<NestedListFlattener> polygonNodes = new List<NestedListFlattener>();

            if (interfaceHulls?.GetParts() != null)
                polygonNodes.AddRange(interfaceHulls.GetParts());
            if (smallHulls?.GetParts() != null)
                polygonNodes.AddRange(smallHulls.GetParts());
            if (supportHulls?.GetParts() != null)
                polygonNodes.AddRange(supportHulls.GetParts());
            if (auxiliaryHulls?.GetParts() != null)
                polygonNodes.AddRange(auxiliaryHulls.GetParts());

            List<LineSegment> supportingLines =
                ListComparers.SegmentsOfPaths(PolygonOperations.PolygonExtensions.OffsetPaths(
                    (visibleHulls.GetParts() ?? Enumerable.Empty<NestedListFlattener>()).SelectMany(n => n.GetAllContours()).ToList(), 500000d, 500000d, false)).ToList();
            if (!supportingLines.Any())
                return;
            ConcurrentDictionary<LongPair, double> firstPointCache = new ConcurrentDictionary<LongPair, double>();
            var foundSupport = new List<KeyValuePair<List<LongPair>, LongPair>>();

            foreach (var item in polygonNodes)
            {
                foundSupport.AddRange(supportGenerator.PlanSupportSeams(item, supportingLines, firstPointCache));
            }

            // Support entries are appended to the model entries, and the result becomes a new
            // table.
            contourStartPoints = this.contourStartPoints.Concat(foundSupport).ToDictionary(
                x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Funkcja drukuje krawędź wypełnienia wraz z dojazdem.
        /// </summary>
        /// <param name="connect">Krawędź.</param>
        /// <param name="forceTravel">Flaga wymuszenia przejazdu.</param>
        /// <param name="type">Typ ścieżki.</param>
        /// <param name="allowLift">Flaga dopuszczenia uniesienia głowicy.</param>
        private void SetPathDataDependingOnType(Edge connect, bool forceTravel, FeedType type,
            bool allowLift = true)
        {
            // Zero-length edges print nothing and leave the cursor where it is.
            if (connect.Length() == 0d)
                return;

            // When the machine requests it, the head jumps over top infill to the edge start
            // instead of making a normal travel.
            if (machine.ShouldJumpOver())
            {
                JumpOverTopInfill(connect.Start);
            }
            else
            {
                // distance is measured in model units from the cursor to the edge start. zDistance
                // notes whether the cursor is off this layer's height.
                var distance = machine.Cursor.Distance2(connect.Start);
                var zDistance = Math.Abs(currentDepositionHeight - machine.Cursor.Z) > 0.001;
                bool lifting = zDistance && data.R_ForceOnZChange;
                bool roundJumping = allowLift && data.R_LiftZEnable && distance > data.R_LiftZMinLength;

                // A move that touches or crosses any model or support outline always becomes a
                // retracted travel. It is lifted when Z lift applies to its length, even if
                // allowLift is false.
                if (distance > 0.01f)
                {
                    var start = machine.GetCursorPoint();
                    var end = new LongPair((long)(connect.Start.X * 1e+07), (long)(connect.Start.Y * 1e+07));
                    if (HasIntersectionWithPolylines(start, end))
                    {
                        lifting = true;
                        roundJumping = data.R_LiftZEnable && distance > data.R_LiftZMinLength;
                    }
                }

                // The move becomes a travel when the gap exceeds R_MinLenght, when the caller
                // forces it, or when lifting was decided. Invisible-infill gaps shorter than the
                // infill jump distance skip the travel unless lifting.
                bool travel = distance > data.R_MinLenght | forceTravel | lifting;

                if (!lifting && type == FeedType.InvisibleInfill && distance < infillJumpDistance)
                {
                    travel = false;
                }

                // The travel retracts, fixes or raises Z, moves, lowers again if lifted, applies
                // long-jump compensation when it is pending, and primes.
                if (travel)
                {
                    machine.Retract();
                    if (zDistance && !roundJumping)
                        machine.MoveTo(null, null, currentDepositionHeight);
                    else if (roundJumping)
                    {
                        machine.MoveTo(null, null, currentDepositionHeight + data.R_LiftZHeight);
                        machine.IsLifted = true;
                    }

                    machine.BeginTravel();
                    machine.MoveTo(connect.Start.X, connect.Start.Y, null);
                    if (machine.IsLifted)
                    {
                        machine.MoveTo(null, null, currentDepositionHeight);
                        machine.IsLifted = false;
                    }

                    if (machine.LongJumpPending)
                    {
                        machine.Log(string.Format(StringLookup.StringTable.Get(28908), type, distance));
                        // The compensation adds distance × R_LongJump + R_LongJumpAdd to the
                        // extrusion total; for example, 50 × 0.01 + 0.5 = 1.
                        machine.ExtrusionLength += distance * data.R_LongJump + data.R_LongJumpAdd;

                        machine.LongJumpPending = false;
                    }

                    machine.Prime();
                }
                else if (distance > 0.01f)
                {
                    machine.MoveTo(connect.Start.X, connect.Start.Y, currentDepositionHeight);
                }
            }

            // The edge's extrusion is its length times the per-length amount, adjusted for
            // external material. The absolute total is raised even in relative mode.
            FeedType feed = SelectConfigurationType(type);
            machine.ExtrusionLength += connect.Length() * ConvertDepositionVolumeMultipler(FeedCalculator.GetExtrusionPerLength(feed, data));
            // The feed rate takes the base rate, applies the external-material scale, then either
            // the part's polygon multiplier or the layer slow-down, and finally the minimal feed
            // rate floor. For example, 3000 × 0.5 = 1500 is raised to a minimum of 1800.
            int tool = FeedCalculator.GetFeedRate(feed, data);

            tool = ReversePrintSpeed(tool);
            if (FeedCalculator.UsesPolygonMultiplier(feed))
                tool = (int)(tool * penMultipler);
            else
                tool = (int)(tool * speedMultipler);

            if (data.EnableMinimalPrintFeederate && tool < data.MinimalPrintFeederate)
                tool = data.MinimalPrintFeederate;
            // A lifted head is lowered before the printed move.
            if (machine.IsLifted)
            {
                machine.MoveTo(null, null, currentDepositionHeight);
                machine.IsLifted = false;
            }

            // Relative extrusion receives the edge's own amount, and absolute extrusion receives
            // the running total.
            if (machine.UsesRelativeExtrusion())
                machine.ExtrudeTo(connect.End.X, connect.End.Y, null, tool,
                    connect.Length() * ConvertDepositionVolumeMultipler(
                        FeedCalculator.GetExtrusionPerLength(feed, data)), feed);
            else
                machine.ExtrudeTo(connect.End.X, connect.End.Y, null, tool,
                    machine.ExtrusionLength, feed);
            // The cursor moves to the edge end at layer height, and the pending travel length is
            // cleared.
            machine.Cursor = new Point3(connect.End.X, connect.End.Y, (double)currentDepositionHeight);
            travelDistance = 0;
        }

        /// <summary>
        /// For external material the amount is scaled by FlowRatio as a percentage; for example, 10
        /// gives × 1.1. Other materials pass through unchanged.
        /// </summary>
        private double ConvertDepositionVolumeMultipler(double length)
        {
            if (printSettings.IsExternalMaterial)
                length *= 1 + printSettings.FlowRatio / 100.0;
            return length;
        }

        /// <summary>
        /// For external material the feed rate is raised by PrintSpeed percent and capped at 8000.
        /// For example, 7000 with 20 gives 8400, which is capped to 8000.
        /// </summary>
        private int ReversePrintSpeed(int tool)
        {
            if (printSettings.IsExternalMaterial)
            {
                tool = (int)(tool * (1 + printSettings.PrintSpeed / 100f));
                tool = Math.Min(tool, 8000);
            }

            return tool;
        }

        /// <summary>
        /// Funkcja przeprowadza głowicę wzdłuż ścieżki omijającej otwory.
        /// </summary>
        /// <param name="visiblePolygon">Punkty ścieżki.</param>
        /// <param name="lifting">Flaga unoszenia głowicy.</param>
        private void TravelAlongPath(List<LongPair> visiblePolygon,
            bool lifting = true)
        {
            // A null or empty path does nothing.
            if (visiblePolygon == null || visiblePolygon.Count == 0)
            {
                return;
            }

            Point3 pos;
            bool roundJumping;

            // In jump-over mode only the path's last point is used, reached by a jump over top
            // infill.
            if (machine.ShouldJumpOver())
            {
                // Point3 built from LongPair with 1e+07 divides integer coordinates back into model
                // units.
                pos = new Point3(visiblePolygon.Last(), 1e+07, currentDepositionHeight);
                JumpOverTopInfill(pos);
                return;
            }

            machine.Log(StringLookup.StringTable.Get(28982));
            // Retracts, fixes Z or lifts, follows every point with detour moves while adding to
            // the travel length, lowers if lifted, primes, and finally puts the cursor on the last
            // point.
            var zDistance = Math.Abs(currentDepositionHeight - machine.Cursor.Z) > 0.001;
            roundJumping = data.R_LiftZEnable & lifting;
            machine.Retract();
            if (zDistance && !roundJumping)
                machine.MoveTo(null, null, currentDepositionHeight);
            else if (roundJumping)
                machine.DetourTo(null, null, currentDepositionHeight + data.R_LiftZHeight);

            pos = machine.Cursor;
            foreach (var pnt in visiblePolygon)
            {
                Point3 point = new Point3(pnt, 1e+07, currentDepositionHeight);
                machine.DetourTo(point.X, point.Y, null);
                this.travelDistance += point.Distance2(pos);
                pos = point;
            }

            if (roundJumping)
                machine.DetourTo(null, null, currentDepositionHeight);
            machine.Prime();
            machine.Cursor = new Point3(visiblePolygon.Last(), 1e+07, currentDepositionHeight);
        }

        /// <summary>
        /// Retracts, rises R_JumpLiftZ above the layer, moves in XY, comes back down and ends the
        /// jump. The cursor is then set to the target. The lift is sent both before and after
        /// BeginTravel.
        /// </summary>
        private void JumpOverTopInfill(Point3 pos)
        {
            machine.Retract();
            machine.MoveTo(null, null, currentDepositionHeight + data.R_JumpLiftZ);
            machine.BeginTravel();
            machine.MoveTo(null, null, currentDepositionHeight + data.R_JumpLiftZ);
            machine.MoveTo(pos.X, pos.Y, null);
            machine.MoveTo(null, null, currentDepositionHeight);
            machine.EndJump();
            machine.Cursor = pos;
        }

        /// <summary>
        /// Converts a scaled point to model units at the given height, or at the layer height when
        /// none is given, and passes it to the single-point mover.
        /// </summary>
        private void SetPathpntValues(LongPair pnt, FeedType visibleType, double? height)
        {
            var point = new Point3(pnt, 1e+07, height ?? currentDepositionHeight);
            SetPathDataDependingOnType2(point, visibleType, false);
        }

        private void SetPathDataDependingOnType2(Point3 connect, FeedType type,
            bool skipClosing = false)
        {
            // Moves the head to one point. A Jump is a travel; any other feed prints a straight
            // line from the cursor.
            var distance = machine.Cursor.Distance2(connect);
            var zDistance = Math.Abs(currentDepositionHeight - machine.Cursor.Z) > 0.001;
            if (machine.ShouldJumpOver())
            {
                JumpOverTopInfill(connect);
                return;
            }
            // A point already at the cursor and at layer height needs no move.
            if (distance == 0 && !zDistance)
                return;

            // The travel length grows with every jump. Retraction and priming happen only when the
            // jump is longer than R_MinLenght, or when it changes height with R_ForceOnZChange
            // set. Z lift applies beyond R_LiftZMinLength.
            if (type == FeedType.Jump)
            {
                travelDistance += distance;
                bool roundJumping = data.R_LiftZEnable && distance > data.R_LiftZMinLength;
                bool jumping = distance > data.R_MinLenght || zDistance && data.R_ForceOnZChange;

                if (jumping)
                {
                    machine.Log(StringLookup.StringTable.Get(29004));
                    machine.Retract();
                }
                if (zDistance | roundJumping)
                {
                    if (roundJumping)
                    {
                        machine.MoveTo(null, null, currentDepositionHeight + data.R_LiftZHeight);
                        machine.IsLifted = true;
                    }
                    else
                    {
                        machine.MoveTo(null, null, currentDepositionHeight);
                    }
                }

                machine.MoveTo(connect.X, connect.Y, null);
                if (machine.IsLifted)
                {
                    // A lifted head returns to the point's height at idle speed.
                    machine.ExtrudeTo(null, null, connect.Z, data.IdleMoveSpeed, null, FeedType.None);
                    machine.IsLifted = false;
                }

                // Any pending long-jump compensation is added by the machine for this distance.
                CompensateLongJump(distance);
                if (jumping)
                {
                    machine.Log(StringLookup.StringTable.Get(29032));
                    machine.Prime();
                    travelDistance = 0;
                }
            }
            else
            {
                // Printed points follow the same feed rules as edges, but they always use the
                // layer slow-down and never the polygon multiplier.
                var line = SelectConfigurationType(type);
                var length = ConvertDepositionVolumeMultipler(
                    FeedCalculator.GetExtrusionPerLength(line, data));
                var tool = (int)(FeedCalculator.GetFeedRate(line, data) * speedMultipler);
                tool = ReversePrintSpeed(tool);
                if (this.data.EnableMinimalPrintFeederate && tool < this.data.MinimalPrintFeederate)
                    tool = this.data.MinimalPrintFeederate;
                // A height change is made first, as a separate Z move with no feed type.
                if (zDistance)
                    machine.ExtrudeTo(null, null, connect.Z, tool, null, FeedType.None);

                if (machine.UsesRelativeExtrusion())
                    machine.ExtrudeTo(connect.X, connect.Y, null, tool, distance * length, line);
                else
                {
                    machine.ExtrusionLength += distance * length;
                    machine.ExtrudeTo(connect.X, connect.Y, null, tool, machine.ExtrusionLength, line);
                }

                travelDistance = 0;
            }

            machine.Cursor = connect;
        }

        /// <summary>
        /// Funkcja kompensuje długi przejazd narzędzia.
        /// </summary>
        /// <param name="jumpingDistance">Dystans przejazdu.</param>
        private void CompensateLongJump(double jumpingDistance)
        {
            // Acts only when a long jump is pending. The flag is cleared after the machine adds
            // its compensation.
            if (!this.machine.LongJumpPending)
                return;
            machine.Log(StringLookup.StringTable.Get(29060) + jumpingDistance.ToString(StringLookup.StringTable.Get(29114)));
            machine.AddLongJumpCompensation(jumpingDistance);
            machine.LongJumpPending = false;
        }

        /// <summary>
        /// On layer 0 with the first-layer option, model contour, visible infill, and support
        /// contour or infill map to first-layer feeds. All other feeds, and every feed on later
        /// layers, pass through unchanged.
        /// </summary>
        private FeedType SelectConfigurationType(FeedType type)
        {
            if (this.layerIndex == 0 && data.EnableFirstLayer)
            {
                if (type == FeedType.ModelContour) return
                    FeedType.FirstLayerModelContour;
                if (type == FeedType.VisibleInfill) return
                    FeedType.FirstLayerModelFill;
                if (type == FeedType.SupportContour || type == FeedType.SupportInfill)
                    return FeedType.FirstLayerSupport;
            }

            return type;
        }

        /// <summary>
        /// Filters an endpoint list. A point whose X and Y already appear in the result is passed
        /// to Remove instead of being added; a point met for the first time is added.
        /// </summary>
        private List<Point3> prepareCornerPoints(List<Point3> list)
        {
            List<Point3> corners = new List<Point3>();
            foreach (var point in list)
            {
                bool containsSame = false;
                foreach (var corner in corners)
                {
                    if (point.X == corner.X && point.Y == corner.Y)
                    {
                        containsSame = true;
                    }
                }

                if (!containsSame)
                {
                    corners.Add(point);
                }
                else
                {
                    corners.Remove(point);
                }
            }

            return corners;
        }

        /// <summary>
        /// Starts a new chain. It takes the free end nearest the cursor and removes it from the
        /// list so it is used once, then returns the edge with an end nearest that point, reversed
        /// so that end becomes its Start. When no free ends remain, the Start of the edge whose End
        /// is nearest the cursor is used as the point.
        /// </summary>
        private Edge FindClosestInFirst(List<Edge> polygons, List<Point3> contours)
        {
            Edge foundPathObject = null;
            Point3 closestContour = new Point3();

            double minDistance = double.MaxValue;

            if (contours.Count > 0)
            {
                closestContour = FindClosest(machine.Cursor, contours);
                contours.Remove(closestContour);
            }
            else
            {
                closestContour = FindClosestEnd(polygons, machine.Cursor, out _).Start;
            }

            double currentMinDistance;
            bool reverseStartEnd = false;
            foreach (var item in polygons)
            {
                if ((currentMinDistance = item.Start.Distance2Squared(closestContour)) < minDistance)
                {
                    foundPathObject = item;
                    minDistance = currentMinDistance;
                    reverseStartEnd = false;
                    if (minDistance == 0)
                        break;
                }

                if ((currentMinDistance = item.End.Distance2Squared(closestContour)) < minDistance)
                {
                    foundPathObject = item;
                    minDistance = currentMinDistance;
                    reverseStartEnd = true;
                    if (minDistance == 0)
                        break;
                }
            }

            if (reverseStartEnd)
                foundPathObject.Reverse();

            return foundPathObject;
        }

        /// <summary>
        /// Returns the point nearest by squared distance. An empty list returns a default Point3.
        /// </summary>
        private Point3 FindClosest(Point3 point, List<Point3> data)
        {
            var selectedPoint = new Point3();
            double minDistance = double.MaxValue;
            foreach (var item in data)
            {
                double currentDistance = point.Distance2Squared(item);
                if (currentDistance < minDistance)
                {
                    minDistance = currentDistance;
                    selectedPoint = item;
                }
            }

            return selectedPoint;
        }

        /// <summary>
        /// Finds the edge, other than current, with an end nearest the cursor, and reverses it when
        /// that end is End; the reversal happens before the gap check. The edge is returned only
        /// when the gap is at most 0.01; otherwise the result is null, which makes the caller
        /// restart the chain.
        /// </summary>
        private Edge FindMinDistanceFunction(List<Edge> list, Edge current)
        {
            double minDistance = double.MaxValue;
            double distanceTemp;
            bool swap = false;
            Edge nearest = null;

            foreach (var item in list)
            {
                if (item != current)
                {
                    distanceTemp = this.machine.Cursor.Distance2Squared(item.Start);
                    if (distanceTemp < minDistance)
                    {
                        minDistance = distanceTemp;
                        nearest = item;
                        swap = false;
                    }

                    distanceTemp = this.machine.Cursor.Distance2Squared(item.End);
                    if (distanceTemp < minDistance)
                    {
                        minDistance = distanceTemp;
                        nearest = item;
                        swap = true;
                    }
                }

                if (minDistance == 0)
                    break;
            }

            if (swap)
                nearest.Reverse();

            if (!(Math.Sqrt(minDistance) <= 0.01))
                return null;
            return nearest;
        }

        /// <summary>
        /// Compares only edge Ends and stops at an exact hit. An empty list returns null with
        /// double.MaxValue.
        /// </summary>
        private Edge FindClosestEnd(List<Edge> edges, Point3 position, out double minDistance)
        {
            minDistance = double.MaxValue;
            double distance;
            Edge found = null;
            foreach (var item in edges)
            {
                distance = position.Distance2Squared(item.End);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    found = item;
                }

                if (minDistance == 0)
                    break;
            }

            return found;
        }

        /// <summary>
        /// Returns the nearest non-null part by DistanceToPart. An exact zero ends the search
        /// early.
        /// </summary>
        private NestedListFlattener FindClosestPart(List<NestedListFlattener> parts, Point3 point)
        {
            double minDistance = double.MaxValue;
            double distance;
            NestedListFlattener found = null;
            foreach (var item in parts.Where(p => p != null))
            {
                distance = DistanceToPart(item, point);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    found = item;
                }

                if (distance == 0)
                    break;
            }

            return found;
        }

        /// <summary>
        /// Returns the nearest non-null contour, judged by its closest vertex in squared scaled
        /// units. It returns null when every entry is null.
        /// </summary>
        private List<LongPair> FindClosestContour(List<List<LongPair>> contours, LongPair point)
        {
            double minDistance = double.MaxValue;
            double distance;
            List<LongPair> found = null;
            foreach (var item in contours.Where(p => p != null))
            {
                distance = item.Min(p => ListComparers.SquaredDistance(p, point));
                if (distance < minDistance)
                {
                    minDistance = distance;
                    found = item;
                }

                if (distance == 0)
                    break;
            }

            return found;
        }

        /// <summary>
        /// Returns the squared distance to the nearest outline vertex, in scaled units, when the
        /// part has an outline. Otherwise it uses the nearest fill edge End in model units, and
        /// otherwise double.MaxValue.
        /// </summary>
        private double DistanceToPart(NestedListFlattener part, Point3 point)
        {
            if (part.GetOuterContour() != null)
            {
                LongPair pt = new LongPair(point.X * 1e+07, point.Y * 1e+07);
                return part.GetOuterContour().Min(p => ListComparers.SquaredDistance(p, pt));
            }

            if (part.Fill != null)
            {
                FindClosestEnd(part.Fill, point, out double distance);
                return distance;
            }

            return double.MaxValue;
        }

        /// <summary>
        /// True when either segment end equals a vertex, or when the segment intersects any edge of
        /// the closed polyline, closing edge included.
        /// </summary>
        private bool IsPointOnPolyLine(LongPair lineStart, LongPair lineEnd, List<LongPair> polyLine)
        {
            if (polyLine == null)
                return false;

            for (var index = 0; index < polyLine.Count; index++)
            {
                var pnt = polyLine[index];
                if (lineStart.X == pnt.X && lineStart.Y == pnt.Y)
                    return true;

                if (lineEnd.X == pnt.X && lineEnd.Y == pnt.Y)
                    return true;

                if (ListComparers.SegmentsIntersect(lineStart, lineEnd, pnt, polyLine[(index + 1) % polyLine.Count]))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Obstacle outlines are collected and cleaned on first use, kept for the rest of this
        /// planner, and tested in parallel.
        /// </summary>
        private bool HasIntersectionWithPolylines(LongPair firstEndPoint, LongPair secondEndPoint)
        {
            if (obstacleContours == null)
                obstacleContours = PolygonOffsetter.CleanPolygons(CollectContours(), 1e+06);

            return ParallelHelper.ToParallel(obstacleContours, false).Any(polygon =>
                IsPointOnPolyLine(firstEndPoint, secondEndPoint, polygon));
        }

        /// <summary>
        /// Gathers the outer contours and non-null hole contours of model, regular, small and
        /// interface support parts. Auxiliary support is not included.
        /// </summary>
        private List<List<LongPair>> CollectContours()
        {
            List<NestedListFlattener> polygonNodes = new List<NestedListFlattener>();

            if (visibleHulls.GetParts() != null)
                polygonNodes.AddRange(visibleHulls.GetParts());
            if (supportHulls?.GetParts() != null)
                polygonNodes.AddRange(supportHulls.GetParts());
            if (smallHulls?.GetParts() != null)
                polygonNodes.AddRange(smallHulls.GetParts());
            if (interfaceHulls?.GetParts() != null)
                polygonNodes.AddRange(interfaceHulls.GetParts());

            List<List<LongPair>> hulls = new List<List<LongPair>>();
            foreach (var node in polygonNodes)
            {
                if (node.GetOuterContour() != null)
                    hulls.Add(node.GetOuterContour());
                if (node.GetHoleContours() != null)
                    hulls.AddRange(node.GetHoleContours().Where(list => list != null));
            }

            return hulls;
        }

        /// <summary>
        /// Sums outline and hole lengths converted from scaled units, plus each part's reported
        /// infill length. A null layer or part list gives 0.
        /// </summary>
        private double CalculateContourLength(PrintLayer layer)
        {
            if (layer?.GetParts() == null)
                return 0;

            double total = 0;
            foreach (var item in layer.GetParts())
            {
                total += ListComparers.PathLength(item.GetOuterContour()) / 1e+07;
                if (item.GetHoleContours() != null)
                    total += ListComparers.TotalPathLength(item.GetHoleContours()) / 1e+07;

                total += item.GetInfillLength();
            }

            return total;
        }

        /// <summary>
        /// Turns a per-minute rate into a per-second one; for example, 3000 gives 50.
        /// </summary>
        private float ToPerSecond(int a)
        {
            return a / 60f;
        }

        /// <summary>
        /// Prints every part of a support layer nearest-first from the cursor. Contours are printed
        /// when requested, except in lite mode for parts that have fill. contourFirst decides
        /// whether they come before or after the island fill.
        /// </summary>
        private void PrintSupportLayer(PrintLayer layer, bool printContours, FeedType type, bool lite = false, bool contourFirst = false)
        {
            if (layer?.GetParts() != null)
            {
                List<NestedListFlattener> parts = new List<NestedListFlattener>(layer.GetParts());
                while (parts.Count > 0)
                {
                    NestedListFlattener part = FindClosestPart(parts, machine.Cursor);
                    parts.Remove(part);
                    if (printContours && (!lite || !(part.Fill?.Count > 0)))
                    {
                        if (contourFirst)
                        {
                            PrintPartContours(part, type);
                            PrintIsland(part);
                        }
                        else
                        {
                            PrintIsland(part);
                            PrintPartContours(part, type);
                        }
                    }
                    else
                    {
                        PrintIsland(part);
                    }
                }
            }
        }

        /// <summary>
        /// Prints a support part's outline with its inner contours, then its holes nearest-first,
        /// removing each hole from the part. No part data is passed on, so PrintContour tries no
        /// hole detour and applies the support cut settings.
        /// </summary>
        private void PrintPartContours(NestedListFlattener part, FeedType type)
        {
            if (part == null)
                return;
            if (part.GetOuterContour() != null)
                PrintContours(part.GetOuterContour(), part.GetInnerContours(), type, type, true, false, false, null, true);
            if (part.GetHoleContours() != null)
            {
                while (part.GetHoleContours().Any(h => h != null))
                {
                    List<LongPair> hole = FindClosestContour(part.GetHoleContours(), machine.GetCursorPoint());
                    if (hole != null)
                    {
                        PrintContours(hole, part.GetInnerContours(), type, type, true, false, false, null, true);
                        part.GetHoleContours().Remove(hole);
                    }
                }
            }
        }

        /// <summary>
        /// When both layers have the same number of parts, maps each previous-layer polygon set to
        /// an equal current part in parallel. Any unmatched entry stops the loop, and IsCompleted
        /// then fails the match. On success, the current parts are returned in the previous layer's
        /// order.
        /// </summary>
        private static bool TryMatchPreviousOrder(List<NestedListFlattener> currentLayer, List<List<List<LongPair>>> previousLayer, out List<NestedListFlattener> result)
        {
            if (currentLayer.Count == previousLayer.Count)
            {
                int[] indexes = new int[previousLayer.Count];
                var comparer = new ListComparers.NestedListComparer();
                List<List<List<LongPair>>> currentPolygons = ParallelHelper.ToParallel(currentLayer, true).Select(c => c.GetPolygons()).ToList();
                if (Parallel.For(0, previousLayer.Count, ParallelHelper.CreateOptions(default(CancellationToken)), (i, state) =>
                    {
                        indexes[i] = -1;
                        for (int a = 0; a < previousLayer.Count; a++)
                        {
                            if (comparer.Equals(currentPolygons[a], previousLayer[i]))
                            {
                                indexes[i] = a;
                                break;
                            }
                        }

                        if (indexes[i] == -1)
                        {
                            state.Stop();
                        }
                    }).IsCompleted)
                {
                    result = Enumerable.Range(0, previousLayer.Count).Select(i => currentLayer[indexes[i]]).ToList();
                    return true;
                }
            }

            result = null;
            return false;
        }

        /// <summary>
        /// Funkcja ustala kolejność części warstwy na podstawie poprzedniej warstwy.
        /// </summary>
        public static List<NestedListFlattener> OrderLayerParts(List<NestedListFlattener> parts, List<List<List<LongPair>>> previousLayer)
        {
            // A single part is returned as a new list, and an exact match reuses the previous
            // order.
            if (parts.Count == 1)
                return parts.Select(c => c).ToList();
            if (TryMatchPreviousOrder(parts, previousLayer, out var matched))
                return matched;

            List<NestedListFlattener> result = new List<NestedListFlattener>();
            // For each previous part in order, current parts that overlap it and are not yet
            // placed are collected. A single overlap is appended directly. With several, the one
            // closest to the preceding previous part leads (the next previous part for the first
            // entry), and the rest follow by distance to that leader.
            for (int i = 0; i < previousLayer.Count; i++)
            {
                List<List<LongPair>> previousPolygons = previousLayer[i];
                ConcurrentBag<NestedListFlattener> intersectingConcurrent = new ConcurrentBag<NestedListFlattener>();
                Parallel.ForEach(parts, ParallelHelper.CreateOptions(default(CancellationToken)), current =>
                {
                    if (!result.Contains(current))
                    {
                        List<List<LongPair>> polygons = current.GetPolygons();
                        if (PolygonOperations.PolygonExtensions.Intersect(previousPolygons, polygons, FillKind.ClipFillType.EvenOdd, FillKind.ClipFillType.EvenOdd).Any())
                            intersectingConcurrent.Add(current);
                    }
                });
                List<NestedListFlattener> intersecting = intersectingConcurrent.OrderBy(p => parts.IndexOf(p)).ToList();
                if (intersecting.Count == 1)
                {
                    result.Add(intersecting.First());
                }
                else if (intersecting.Count > 1)
                {
                    NestedListFlattener closest;
                    if (i > 0)
                        closest = ClosestPicker.MinBy(intersecting, zp => ListComparers.MinimumSegmentDistance(zp.GetPolygons(), previousLayer[i - 1], false));
                    else if (previousLayer.Count > 1)
                        closest = ClosestPicker.MinByOrdered(intersecting, zp => ListComparers.MinimumSegmentDistance(zp.GetPolygons(), previousLayer[1], false));
                    else
                        closest = intersecting.First();

                    result.Add(closest);
                    intersecting.Remove(closest);
                    if (intersecting.Count > 0)
                        result.AddRange(intersecting.OrderBy(zp => ListComparers.MinimumSegmentDistance(zp.GetPolygons(), closest.GetPolygons(), false)));
                }
            }

            // Parts that overlap no previous part are inserted between the consecutive pair of
            // placed parts with the smallest summed distance to them. Distances 5, 1, 2 give sums
            // 6 and 3, so the part goes between entries 1 and 2. With fewer than two placed parts,
            // it goes to the front.
            List<NestedListFlattener> remaining = ParallelHelper.ToParallel(parts, false).Where(zp => !result.Contains(zp)).ToList();
            while (remaining.Count > 0)
            {
                NestedListFlattener current = remaining.First();
                int index = -1;
                double minDistance = double.MaxValue;
                double[] distances = ParallelHelper.ToParallel(result, true)
                    .Select(zp => ListComparers.MinimumSegmentDistance(zp.GetPolygons(), current.GetPolygons(), false)).ToArray();
                for (int r = 0; r < distances.Length - 1; r++)
                {
                    double sum = distances[r] + distances[r + 1];
                    if (sum < minDistance)
                    {
                        minDistance = sum;
                        index = r;
                    }
                }

                result.Insert(index + 1, current);
                remaining.Remove(current);
            }

            return result;
        }

        /// <summary>
        /// Funkcja szacuje czas druku części.
        /// </summary>
        public double EstimatePartTime(NestedListFlattener part)
        {
            // Contour lengths are converted from scaled units and divided by their speed per
            // second. Infill edge lengths are already in model units. Small and small-top infill
            // share the visible infill speed.
            double length = 0d;
            if (part.GetOuterContour() != null)
                length += ListComparers.PathLength(part.GetOuterContour());
            if (part.GetHoleContours() != null)
                length += ListComparers.TotalPathLength(part.GetHoleContours());

            double total = length / 1e+07 / (data.SL_ContourSpeed / 60d)
                           + (part.GetInvisibleInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.IV_InfillSpeed / 60d)
                           + (part.GetVisibleInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.VD_InfillSpeed / 60d)
                           + (part.GetTopInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.VT_InfillSpeed / 60d)
                           + (part.GetBottomInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.VB_InfillSpeed / 60d)
                           + (part.GetBridgeInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.BR_InfillSpeed / 60d)
                           + (part.GetSmallInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.VD_InfillSpeed / 60d)
                           + (part.GetSmallTopInfill()?.AsParallel().Sum(s => s.Length()) ?? 0d) / (data.VD_InfillSpeed / 60d);

            // Inner contours and each kind of second contour add their own length divided by their
            // own speed.
            length = part.GetInnerContours() == null ? 0d : ListComparers.TotalPathLength(part.GetInnerContours());
            total += length / 1e+07 / (data.IV_ContourSpeed / 60d);
            length = part.GetVisibleSecondContours() == null ? 0d : ListComparers.TotalPathLength(part.GetVisibleSecondContours());
            total += length / 1e+07 / (data.VD_SecondContourSpeed / 60d);
            length = part.GetTopSecondContours() == null ? 0d : ListComparers.TotalPathLength(part.GetTopSecondContours());
            total += length / 1e+07 / (data.VT_SecondContourSpeed / 60d);
            length = part.GetBottomSecondContours() == null ? 0d : ListComparers.TotalPathLength(part.GetBottomSecondContours());
            total += length / 1e+07 / (data.VB_SecondContourSpeed / 60d);
            length = part.GetInvisibleSecondContours() == null ? 0d : ListComparers.TotalPathLength(part.GetInvisibleSecondContours());
            return total + length / 1e+07 / (data.IV_SecondContourSpeed / 60d);
        }

        /// <summary>
        /// Funkcja ustawia stan przekazany z poprzedniej warstwy.
        /// </summary>
        public void SetState(Tuple<HashSet<LongPair>, List<List<List<LongPair>>>> state)
        {
            // A null state resets both fields to empty collections. Otherwise the given
            // collections are stored by reference, not copied.
            seamPointsState = state != null ? state.Item1 : new HashSet<LongPair>();
            layerPolygonsState = state != null ? state.Item2 : new List<List<List<LongPair>>>();
        }
        #endregion
    }
}
