/*
 * Holds two double arrays and two Point3 values from the constructor, returns each through an
 * accessor, and ToString prints both points.
 */
using Melvidor.Data;

namespace HullGeometry;

class HullMesh(double[] values, double[] invValues, Point3 sensors, Point3 sensorsZ)
{
    internal double[] GetXCoords() => values;

    internal double[] GetYCoords() => invValues;

    internal Point3 GetFirstPoint() => sensors;

    internal Point3 GetSecondPoint() => sensorsZ;
    public override string ToString() => $"Sensors:{GetFirstPoint()}; SensorsZ:{GetSecondPoint()}";
}
