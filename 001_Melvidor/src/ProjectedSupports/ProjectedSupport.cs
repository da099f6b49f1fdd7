/*
 * Builds a support from only the single bottom region nearest to the anchor point. That bottom is
 * wrapped in a one-element registry instead of looking up a registry from the generator.
 * TryBuildSupport turns the registry into mesh through AppendBottoms, and TryBuildPolygons hands
 * it to the FDM generator for layer polygons.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AutomaticSupportGeneration;
using BottomLists;
using LayerModel;
using MessagePack;
using Printing.Primitives;
using SliceSupport;
using SupportCore;
using Melvidor.Data;
using Melvidor.Support.Fdm;

namespace ProjectedSupports;

[MessagePackObject]
public class ProjectedSupport : SupportBase
{
    protected override PrimitiveKind Kind => PrimitiveKind.Cone;

    [SerializationConstructor]
    public ProjectedSupport(List<LayerData> expols, Guid id, float height, bool drawAsix, bool freeTail, List<Point3> pointsRegion,
                List<TriangleIndices> indicesRegion, Point3 originPoint)
    {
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
    public ProjectedSupport(Point3 originPoint)
    {
        Id = Guid.NewGuid();
        AnchorPoint = originPoint;
    }

    internal override bool TryBuildSupport(float height, SupportGenerator generator)
    {
        // This call also sets ContactPoint, which AppendBottoms then uses to shift the tessellated
        // points.
        Bottom sliceBottom = FindClosestBottom(AnchorPoint, generator);

        if (sliceBottom == null)
        {
            return false;
        }

        return AppendBottoms(new BottomRegistry { Bottoms = new List<Bottom> { sliceBottom } }, height);
    }

    internal override bool TryBuildPolygons(float height, bool supportTower, SupportGenerator generator, float tipSize, CancellationToken token, Action actionCallback)
    {
        IsActive = supportTower;
        Bottom sliceBottom = FindClosestBottom(AnchorPoint, generator);
        // The list stays empty only when no bottom was found, and the count check below reports
        // that case as false.
        BottomRegistry registry = new BottomRegistry { Bottoms = new List<Bottom>() };

        if (sliceBottom != null)
        {
            registry.Bottoms.Add(sliceBottom);
        }

        if (registry.Bottoms.Count == 0)
        {
            return false;
        }

        // Same scaling as the nearest-bottom support: a configured value of 0.05 becomes 50000 in
        // 1e7 units.
        float simplifyEpsilon = generator.GetConfiguration().SimplifyPolygonSupport * 1e7f * 0.1f;
        List<LayerData> supports = ((FdmSupportGenerator)generator).GenerateSupportLayers(registry, supportTower, simplifyEpsilon, token, actionCallback);

        // A null result returns false and leaves the earlier Polygons in place.
        if (supports == null)
        {
            return false;
        }

        Polygons = supports;
        return true;
    }
}
