namespace SupportLayerMerging
{
    /// <summary>
    /// One support island with the flag that tells whether its area was under the pyramid limit,
    /// so the pyramid pass can widen only the small ones.
    /// </summary>
    public class SmallAreaResult<TFlag, TPolygons>
    {
        public SmallAreaResult(TFlag isSmallArea, TPolygons polygons)
        {
            IsSmallArea = isSmallArea;
            Polygons = polygons;
        }

        public TFlag IsSmallArea { get; }

        public TPolygons Polygons { get; }
    }
}
