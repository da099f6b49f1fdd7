namespace SupportSeams
{
    /// <summary>
    /// An outline point with its distance to the model, as SupportLayerPath.PickSupportPoint
    /// measures it.
    /// </summary>
    public class PointDistance<TPoint, TDistance>
    {
        public TPoint Point { get; }

        public TDistance Distance { get; }

        public PointDistance(TPoint point, TDistance distance)
        {
            Point = point;
            Distance = distance;
        }
    }
}
