namespace PixelValues
{
    /// <summary>
    /// Where an outline edge crosses a sample row: the X position and the edge's winding (+1 going
    /// down, -1 going up). The layer renderer rents these from a shared pool.
    /// </summary>
    public struct PixelValue
    {
        public double X;

        public int Winding;
    }
}
