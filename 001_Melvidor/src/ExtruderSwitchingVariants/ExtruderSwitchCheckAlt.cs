/*
 * Switch variant that turns off host notification and reports a change as needed only while the
 * state is ready, whatever extruder is active.
 */
using ExtruderSwitching;
using PrinterControl;

namespace ExtruderSwitchingVariants
{
    public class ExtruderSwitchCheckAlt : ExtruderSwitchBase
    {
        public ExtruderSwitchCheckAlt(PrinterController controller)
            : base(controller)
        {
            NotifyHost = false;
        }

        internal override bool NeedsChange()
        {
            return printer.GetState().IsReady();
        }
    }
}
