/*
 * Tags a planar segment with an extrusion role (feature) and a contour type (tool), both Unknown
 * until set, and adds splitting, trimming and tool-aware equality on top of PlanarSegment's
 * geometry. Split snaps its cut with PlanarSegment.ClosestPoint, and Clone goes through the copy
 * constructor so both tags travel with the copy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

public class PathSegment : PlanarSegment
{
    private Printing.Extrusion.ExtrusionRole feature;

    private Printing.Enums.ContourType tool;

    public Printing.Extrusion.ExtrusionRole GetFeature()
    {
        return feature;
    }

    public void SetFeature(Printing.Extrusion.ExtrusionRole value)
    {
        feature = value;
    }

    public Printing.Enums.ContourType GetTool()
    {
        return tool;
    }

    public void SetTool(Printing.Enums.ContourType value)
    {
        tool = value;
    }

    public PathSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end, Printing.Extrusion.ExtrusionRole feature) : this(start, end)
    {
        SetFeature(feature);
    }

    public PathSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end) : base(start, end)
    {
        feature = Printing.Extrusion.ExtrusionRole.Unknown;
        tool = Printing.Enums.ContourType.Unknown;
    }

    /// <summary>
    /// Both tags start as Unknown, and only tool takes the argument, so feature stays Unknown with
    /// this overload.
    /// </summary>
    public PathSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end, Printing.Enums.ContourType tool) : base(start, end)
    {
        feature = Printing.Extrusion.ExtrusionRole.Unknown;
        this.tool = Printing.Enums.ContourType.Unknown;
        SetTool(tool);
    }

    /// <summary>
    /// The base copy constructor gives the copy its own point objects, and the two tags are then
    /// copied from other.
    /// </summary>
    public PathSegment(PathSegment other) : base(other)
    {
        feature = Printing.Extrusion.ExtrusionRole.Unknown;
        tool = Printing.Enums.ContourType.Unknown;
        SetFeature(other.GetFeature());
        SetTool(other.GetTool());
    }

    public override object Clone()
    {
        return new PathSegment(this);
    }

    /// <summary>
    /// Snaps splitPoint onto the segment, clamped to its ends. If it lands on StartPoint, firstPart
    /// stays null and secondPart is a whole clone; on EndPoint it is the reverse. Otherwise both
    /// pieces carry this segment's feature and tool and meet at the snapped point, so (0,0)-(4,0)
    /// split near (1,3) gives (0,0)-(1,0) and (1,0)-(4,0).
    /// </summary>
    public virtual void Split(Melvidor.Data.Point3 splitPoint, out PathSegment firstPart, out PathSegment secondPart)
    {
        Melvidor.Data.Point3 closest = ClosestPoint(splitPoint, limit: true);
        firstPart = null;
        secondPart = null;
        if (closest == StartPoint)
        {
            secondPart = Clone() as PathSegment;
            return;
        }

        if (closest == EndPoint)
        {
            firstPart = Clone() as PathSegment;
            return;
        }

        PathSegment firstSegment = new PathSegment(StartPoint, closest);
        firstSegment.SetFeature(GetFeature());
        firstSegment.SetTool(GetTool());
        firstPart = firstSegment;
        PathSegment secondSegment = new PathSegment(closest, EndPoint);
        secondSegment.SetFeature(GetFeature());
        secondSegment.SetTool(GetTool());
        secondPart = secondSegment;
    }

    /// <summary>
    /// Moves StartPoint toward EndPoint by length along the segment. For a segment of length 10,
    /// TrimStart(2) gives ratio 0.2, which puts the start 20% of the way along. Length must be
    /// nonzero.
    /// </summary>
    public void TrimStart(double length)
    {
        double ratio = length / Length();
        StartPoint = StartPoint * (1.0 - ratio) + EndPoint * ratio;
    }

    /// <summary>
    /// Mirror of TrimStart: EndPoint moves back toward StartPoint by length.
    /// </summary>
    public void TrimEnd(double length)
    {
        double ratio = length / Length();
        EndPoint = StartPoint * ratio + EndPoint * (1.0 - ratio);
    }

    public override string ToString()
    {
        return base.ToString() + ": " + GetTool();
    }

    /// <summary>
    /// Equal when the base XY endpoints match and tool matches. Feature is not compared, and a
    /// plain PlanarSegment fails because otherTool has no value.
    /// </summary>
    public override bool Equals(object obj)
    {
        PathSegment segment = obj as PathSegment;
        Printing.Enums.ContourType? otherTool = segment?.GetTool();
        if (base.Equals(obj))
        {
            Printing.Enums.ContourType ownTool = GetTool();
            return otherTool.GetValueOrDefault() == ownTool && otherTool.HasValue;
        }

        return false;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode() ^ (byte)GetTool();
    }
}
