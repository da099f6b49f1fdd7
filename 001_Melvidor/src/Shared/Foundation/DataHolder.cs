namespace Shared.Foundation
{
    public class DataHolder
    {
        public int Priority;
        public q2Y498olAMdW7c1wITg.PolygonSet Items;
    }
}
