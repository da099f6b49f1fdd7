/*
 * Holds a box as a minimum and a maximum Point3 corner, both settable, and starts it inverted so
 * it holds no point.
 */
namespace App.Geometry
{
    public class BoundingBox
    {
        private global::Melvidor.Data.Point3 minimum;

        private global::Melvidor.Data.Point3 maximum;

        public global::Melvidor.Data.Point3 Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        public global::Melvidor.Data.Point3 Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }
        
        public BoundingBox()
        {
            // The minimum starts at float.MaxValue on every axis and the maximum at its negative,
            // so any finite coordinate lies below the starting minimum and above the starting
            // maximum.
            Minimum = new global::Melvidor.Data.Point3(3.4028234663852886E+38f, 3.4028234663852886E+38f, 3.4028234663852886E+38f);
            Maximum = new global::Melvidor.Data.Point3(-3.4028234663852886E+38f, -3.4028234663852886E+38f, -3.4028234663852886E+38f);
        }
    }
}
