/*
 * Slice region kinds numbered 0 to 4, with `Unknown` last rather than zero.
 */
namespace SliceRegions
{
    public enum SliceRegion
    {
        Facet = 0,
        Fill = 1,
        FillConnector = 2,
        Wall = 3,
        Unknown = 4,
    }
}
