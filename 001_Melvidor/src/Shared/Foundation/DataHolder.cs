namespace Shared.Foundation
{
    public class DataHolder
    {
        public int Priority;
        public PolygonCollections.PolygonSet Items;
    }
}
