/*
 * Pairs an integer priority with a set of polygons and has no behavior.
 */
namespace Shared.Foundation
{
    public class DataHolder
    {
        public int Priority;
        public PolygonSets.PolygonSet Items;
    }
}
