namespace SlicerControl
{
    public partial class SlicingController
    {
        /// <summary>
        /// NORMAL slices the session's models; RETRACT_ADVANCE prints the linear-K calibration
        /// pattern from the calibration JSON.
        /// </summary>
        public enum SlicerMode
        {
            NORMAL,
            RETRACT_ADVANCE
        }
    }
}
