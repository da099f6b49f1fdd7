namespace Melvidor.Data
{
    /// <summary>
    /// A straight 3D segment between two points in model units (the Classic engine's infill lines
    /// and mesh edges).
    /// </summary>
    public class Edge
    {
        public Point3 Start;

        public Point3 End;

        public Edge(Point3 start, Point3 end)
        {
            this.Start = start;
            this.End = end;
        }
    }
}
