/*
 * Holds the user's settings for a linear-advance calibration print: the K range and step, the
 * speeds and lengths of each line segment, the spacing, the frame and the printing direction.
 */
namespace Melvidor.GCode.Calibration
{
    public class LinearKData
    {
        public float StartK { get; set; }
        public float EndK { get; set; }
        public float Step { get; set; }
        public int SlowSpeed { get; set; }
        public int FastSpeed { get; set; }
        public float SlowSpeedLength { get; set; }
        public float FastSpeedLength { get; set; }
        public float LineSpacing { get; set; }
        public bool PrintAnchorFrame { get; set; }
        public int PrintingDirAngle { get; set; }
        public int ExtruderNr { get; set; }
    }
}
