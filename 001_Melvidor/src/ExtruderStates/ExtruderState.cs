/*
 * Base for extruder-change strategies: each subclass receives the shared PrinterController through
 * the constructor and decides whether a tool change is needed, allowed and how it runs.
 */
using PrinterControl;

namespace ExtruderStates
{
    public abstract class ExtruderState
    {
        protected PrinterController printer;

        internal abstract void SwitchExtruder(int extruder);

        internal abstract bool CanSwitch(int extruder);

        internal abstract bool NeedsChange();

        internal abstract bool Perform();

        protected ExtruderState(PrinterController printer)
        {
            this.printer = printer;
        }
    }
}
