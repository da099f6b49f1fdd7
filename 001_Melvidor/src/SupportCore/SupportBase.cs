/*
 * Shared base for the support kinds. It holds the serialized state (layer polygons, id, flags,
 * mesh points and triangles, anchor and contact points) and the helpers the subclasses use.
 * FindClosestBottom finds the bottom region under or near an anchor on its layer and records the
 * snapped ContactPoint. AppendBottoms then tessellates bottoms into the shared point and triangle
 * lists, shifted by the offset from anchor to contact.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BottomLists;
using LayerMerging;
using LayerModel;
using LongGeometry;
using MeshGeneration;
using MeshModel;
using MessagePack;
using NearestBottomSupports;
using PolygonGeometry;
using Printing.Primitives;
using ProjectedSupports;
using SliceSupport;
using SupportAccess;
using SupportRegions;
using SupportStructures.Point;
using Melvidor.Data;
using Melvidor.Support;
using Melvidor.Support.Fdm;

namespace SupportCore;

/// <summary>
/// Union tags 0 to 4 and member keys 0 to 8 identify data in the serialized form, so renumbering
/// them changes what stored data deserializes into.
/// </summary>
[MessagePackObject]
[Union(0, typeof(PointSupport))]
[Union(1, typeof(SupportRegion))]
[Union(2, typeof(NearestBottomSupport))]
[Union(3, typeof(ProjectedSupport))]
[Union(4, typeof(LayerStack))]
public abstract class SupportBase : ISupportProvider
{
    [IgnoreMember]
    private List<Point3> _points;

    [IgnoreMember]
    private List<TriangleIndices> _triangles;

    [Key(0)]
    public List<LayerData> Polygons { get; set; }

    [Key(1)]
    public Guid Id { get; protected set; }

    [Key(2)]
    public float Diameter { get; protected set; }

    [Key(3)]
    public bool IsActive { get; protected set; }

    [Key(4)]
    public bool IsFixed { get; set; }

    /// <summary>
    /// GetPoints in support region
    /// </summary>
    [Key(5)]
    public List<Point3> Points
    {
        get => _points;
        set => _points = value;
    }

    /// <summary>
    /// GetIndices in support region
    /// </summary>
    [Key(6)]
    public List<TriangleIndices> Triangles
    {
        get => _triangles;
        set => _triangles = value;
    }

    [IgnoreMember]
    public List<Point3> PointsView => Points;

    [IgnoreMember]
    public List<TriangleIndices> TrianglesView => Triangles;

    List<Point3> ISupportProvider.PointsView() => Points;

    List<TriangleIndices> ISupportProvider.TrianglesView() => Triangles;

    /// <summary>
    /// Value used to restore support when its moved to another place on screen
    /// </summary>
    [Key(7)]
    public Point3 AnchorPoint;

    /// <summary>
    /// Value used to restore support when its moved to another place on screen. Point with applied contour offset and shrinkage compensation
    /// </summary>
    [Key(8)]
    protected Point3 ContactPoint;

    /// <summary>
    /// Subclass constructors chain here, so even the serialization constructors start with IsActive
    /// true and empty lists before they overwrite them.
    /// </summary>
    public SupportBase()
    {
        IsActive = true;
        _points = new List<Point3>();
        _triangles = new List<TriangleIndices>();
    }

    protected abstract PrimitiveKind Kind { get; }

    internal abstract bool TryBuildSupport(float height, SupportGenerator generator);

    internal abstract bool TryBuildPolygons(float height, bool supportTower, SupportGenerator generator, float tipSize, CancellationToken token, Action actionCallback);

    public int GetKindId()
    {
        return (int)Kind;
    }

    public void OnLoaded()
    {
    }

    public SupportModel GetSupportModel()
    {
        return new SupportModel(Id, (int)Kind, Diameter, IsActive);
    }

    protected bool AppendBottoms(BottomRegistry registry, float height)
    {
        if (registry == null)
        {
            return false;
        }

        foreach (Bottom b in registry.Bottoms)
        {
            // Each contour is placed at Z = layer index × height; for example, index 12 with
            // height 0.1 gives 1.2. The number of points already stored is passed in with it.
            MeshData2 ex = new Extruder().TessellateContour(b.Slices, 0f, 0.1f, 0.1f, b.Index * height, _points.Count, false);
            // Moves the mesh from the anchor to the contact point in X and Y only. The offset is
            // zero when the anchor lay inside a bottom.
            Point3 dirPoint = ContactPoint - AnchorPoint;

            foreach (Point3 p in ex.GetPoints())
            {
                p.X += dirPoint.X;
                p.Y += dirPoint.Y;
            }

            _points.AddRange(ex.GetPoints());
            _triangles.AddRange(ex.GetTriangles());
        }

        return true;
    }

    protected Bottom FindClosestBottom(Point3 point3, SupportGenerator generator)
    {
        int? layer = generator.FindLayerIndex(point3);

        // No bottom is returned when the layer cannot be found or when it is at or below
        // SB_VerticalSpaceTop.
        if (!layer.HasValue || layer.Value <= generator.GetConfiguration().SB_VerticalSpaceTop)
        {
            return null;
        }

        LongPair p = new LongPair(point3.X * 1e7, point3.Y * 1e7);
        Bottom closestBottom = null;
        // The search limit is contour offset plus shrinkage compensation, in 1e7 units, squared;
        // for example, 0.2 + 0.05 gives 2.5e6 and a starting limit of 6.25e12. A bottom is kept
        // only if its nearest-point result beats this limit and every earlier result.
        double minDistance = (generator.GetConfiguration().SL_ContourOffset + generator.GetConfiguration().ShrinkageCompensation) * 1e7f;
        minDistance *= minDistance;

        foreach (Bottom bottom in generator.GetBottomSupports()[layer.Value])
        {
            // A bottom that contains the point wins at once, before any later bottom is measured,
            // and the contact stays at the anchor.
            if (PolygonExtensions.IsPointInsidePaths(bottom.Slices, p))
            {
                ContactPoint = AnchorPoint;
                return bottom;
            }

            double tempMinLength = PolygonExtensions.NearestPointOnPaths(bottom.Slices, p, out LongPair closestPoint);

            if (tempMinLength < minDistance)
            {
                minDistance = tempMinLength;
                closestBottom = bottom;
                // ContactPoint changes only on an improvement, so if nothing comes within range it
                // keeps its earlier value.
                ContactPoint = new Point3(closestPoint, 1e7, 0d);
            }
        }

        return closestBottom;
    }
}
