/*
 * Builds a support by attaching an anchor point to the nearest bottom region on its slice layer.
 * It then finds which of the generator's bottom registries owns that region. TryBuildSupport
 * tessellates that registry's bottoms into mesh through AppendBottoms, and TryBuildPolygons passes
 * the same registry to the FDM generator to get per-layer support polygons. Both paths need
 * FindClosestBottom to run first, because it sets ContactPoint, which the bounds test and the mesh
 * offset then read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AutomaticSupportGeneration;
using BottomLists;
using LayerModel;
using LongGeometry;
using MessagePack;
using Printing.Primitives;
using SliceSupport;
using SupportCore;
using Melvidor.Data;
using Melvidor.Support.Fdm;

namespace NearestBottomSupports;

[MessagePackObject]
public class NearestBottomSupport : SupportBase
{
    protected override PrimitiveKind Kind => PrimitiveKind.RectangularPrism;

    /// <inheritdoc />
    [SerializationConstructor]
    public NearestBottomSupport(List<LayerData> expols, Guid id, float height, bool drawAsix, bool freeTail, List<Point3> pointsRegion,
                List<TriangleIndices> indicesRegion, Point3 originPoint)
    {
        // The parameters fill differently named properties: height goes to Diameter, drawAsix to
        // IsActive and freeTail to IsFixed.
        Polygons = expols;
        Id = id;
        Diameter = height;
        IsActive = drawAsix;
        IsFixed = freeTail;
        Points = pointsRegion;
        Triangles = indicesRegion;
        AnchorPoint = originPoint;
    }

    /// <inheritdoc />
    public NearestBottomSupport(Point3 originPoint)
    {
        Id = Guid.NewGuid();
        AnchorPoint = originPoint;
    }

    internal override bool TryBuildSupport(float height, SupportGenerator generator)
    {
        BottomRegistry bottom = FindBottomRegistry(generator, height);

        // A missing or empty registry counts as failure, so nothing is appended and the caller
        // sees false.
        if (bottom == null || bottom.Bottoms.Count == 0)
        {
            return false;
        }

        return AppendBottoms(bottom, height);
    }

    /// <inheritdoc />
    internal override bool TryBuildPolygons(float height, bool supportTower, SupportGenerator generator, float tipSize, CancellationToken token, Action actionCallback)
    {
        IsActive = supportTower;
        BottomRegistry bottom = FindBottomRegistry(generator, tipSize);

        if (bottom == null || bottom.Bottoms.Count == 0)
        {
            return false;
        }

        // The configured simplify value is scaled into 1e7 integer units and then cut to a tenth;
        // for example 0.05 gives 0.05 × 1e7 × 0.1 = 50000.
        float simplifyEpsilon = generator.GetConfiguration().SimplifyPolygonSupport * 1e7f * 0.1f;
        List<LayerData> supports = ((FdmSupportGenerator)generator).GenerateSupportLayers(bottom, supportTower, simplifyEpsilon, token, actionCallback);

        if (supports == null)
        {
            return false;
        }

        Polygons = supports;
        return true;
    }

    private BottomRegistry FindBottomRegistry(SupportGenerator generator, float height)
    {
        Bottom closestBottom = FindClosestBottom(AnchorPoint, generator);

        if (closestBottom == null)
        {
            return null;
        }

        // ContactPoint was just set by FindClosestBottom, so this is the snapped contact in scaled
        // coordinates, not the raw anchor.
        LongPair chosenPoint = new LongPair(ContactPoint.X * 1e7, ContactPoint.Y * 1e7);

        foreach (BottomRegistry registry in generator.GetSupportEntries())
        {
            // Registries whose index span cannot hold the target are skipped. For example, bottoms
            // indexed 10 to 14 (count 5) pass for target 12, since 12 − 10 = 2 is below 5, while
            // targets 9 or 15 are rejected.
            if (registry.Bottoms == null
                || registry.Bottoms.Count == 0
                || registry.Bottoms.First().Index > closestBottom.Index
                || registry.Bottoms.Last().Index < closestBottom.Index
                || closestBottom.Index - registry.Bottoms.First().Index >= registry.Bottoms.Count)
            {
                continue;
            }

            // The bounding-box test narrows the candidates cheaply. The registry is chosen only if
            // it holds the very same Bottom object, not just one with the same index.
            bool found = registry.Bottoms
                                 .Where(b => b.Index == closestBottom.Index)
                                 .Where(b => IsInBounds(b.MaxVertex, b.MinVertex, chosenPoint))
                                 .Any(b => ReferenceEquals(b, closestBottom));

            if (found)
            {
                return registry;
            }
        }

        return null;
    }

    /// <summary>
    /// Inclusive axis-aligned check on both coordinates, so a point lying exactly on an edge counts
    /// as inside.
    /// </summary>
    private bool IsInBounds(LongPair max, LongPair min, LongPair point)
    {
        if (point.First > max.First || point.First < min.First)
        {
            return false;
        }

        return point.Second <= max.Second && point.Second >= min.Second;
    }
}
