/*
 * Plain data holder with public fields for a tag, an optional timestamp, rotation values, an array
 * of parts and a scale.
 */
namespace App.Animation
{
    public class PartTransform
    {
        public object Tag;
        public double? Timestamp;
        public float[] Rotation;
        public eYCDdJJXcUIiDGaC0mt.D5PgTFJEsgmrWKPKh1g[] Parts;
        public double Scale;
    }

}
