/*
 * Multi-extruder state that disables host notification and reports a change as needed only while
 * the printer state is ready.
 */
using MultiExtruder;
using PrinterControl;

namespace Extruders
{
    public class ExtruderSwitchCheck : MultiExtruderState
    {
        public ExtruderSwitchCheck(PrinterController controller)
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
