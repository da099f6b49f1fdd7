/*
 * Extends a path segment with a scalar at each end that varies linearly along it. Reversing,
 * splitting, cloning and equality all carry the two values, and Split re-derives the value at the
 * cut so each piece keeps the same gradient.
 */
using System;
using System.Windows;
using System.Windows.Media;

public class ValuedSegment : PathSegment
{
    private double startValue;

    private double endValue;

    public double GetStartValue()
    {
        return startValue;
    }

    public void SetStartValue(double value)
    {
        startValue = value;
    }

    public double GetEndValue()
    {
        return endValue;
    }

    public void SetEndValue(double value)
    {
        endValue = value;
    }

    /// <summary>
    /// Feature and tool stay Unknown with this overload.
    /// </summary>
    public ValuedSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end, double startValue, double endValue) : base(start, end)
    {
        SetStartValue(startValue);
        SetEndValue(endValue);
    }

    public ValuedSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end, Printing.Enums.ContourType tool, double startValue, double endValue) : base(start, end, tool)
    {
        SetStartValue(startValue);
        SetEndValue(endValue);
    }

    public ValuedSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end, Printing.Extrusion.ExtrusionRole feature, double startValue, double endValue) : base(start, end, feature)
    {
        SetStartValue(startValue);
        SetEndValue(endValue);
    }

    private ValuedSegment(ValuedSegment other) : base(other)
    {
        SetStartValue(other.GetStartValue());
        SetEndValue(other.GetEndValue());
    }

    /// <summary>
    /// The values are swapped along with the points, so each value still belongs to its own end.
    /// </summary>
    public override void Reverse()
    {
        base.Reverse();
        double oldEndValue = GetEndValue();
        double oldStartValue = GetStartValue();
        SetStartValue(oldEndValue);
        SetEndValue(oldStartValue);
    }

    /// <summary>
    /// Follows the same cut rules as PathSegment.Split, and the value at the cut is interpolated by
    /// distance from the start. A segment of length 10 with values 0 to 100, cut 3 from the start,
    /// gives 30, so the pieces run 0 to 30 and 30 to 100. The end-case clones keep both values
    /// unchanged.
    /// </summary>
    public override void Split(Melvidor.Data.Point3 splitPoint, out PathSegment firstPart, out PathSegment secondPart)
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

        double splitValue = GetStartValue() + StartPoint.Distance2(closest) * (GetEndValue() - GetStartValue()) / Length();
        ValuedSegment firstSegment = new ValuedSegment(StartPoint, closest, GetStartValue(), splitValue);
        firstSegment.SetFeature(GetFeature());
        firstSegment.SetTool(GetTool());
        firstPart = firstSegment;
        ValuedSegment secondSegment = new ValuedSegment(closest, EndPoint, splitValue, GetEndValue());
        secondSegment.SetFeature(GetFeature());
        secondSegment.SetTool(GetTool());
        secondPart = secondSegment;
    }

    public override object Clone()
    {
        return new ValuedSegment(this);
    }

    public override string ToString()
    {
        return $"{GetTool()} {StartPoint}-{GetStartValue()} {EndPoint}-{GetEndValue()}]";
    }

    /// <summary>
    /// Requires the base match (XY ends and tool) and exactly equal values.
    /// </summary>
    public override bool Equals(object obj)
    {
        ValuedSegment segment = obj as ValuedSegment;
        if (!base.Equals(obj) || segment == null)
        {
            return false;
        }

        return segment.GetStartValue() == GetStartValue() && segment.GetEndValue() == GetEndValue();
    }

    /// <summary>
    /// Values are scaled by 100 and truncated before mixing, so values closer than 0.01 can share a
    /// hash: 1.234 and 1.238 both give 123.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode() ^ (int)(GetStartValue() * 100.0) ^ (int)(GetEndValue() * 100.0);
    }
}
