/*
 * Extruder state for a printer with one extruder: it never requests, allows or performs a change.
 */
using ExtruderStates;
using PrinterControl;
using Melvidor.Data;
using Melvidor.Configuration;
using Printing.Enums;

namespace SingleExtruder
{
    public class SingleExtruderState : ExtruderState
    {
        public SingleExtruderState(PrinterController printer)
            : base(printer)
        {
        }

        /// <summary>
        /// Ignores the argument and always selects ES_ExtruderNrModel, setting both the active
        /// extruder and StepCounter to it.
        /// </summary>
        internal override void SwitchExtruder(int extruder)
        {
            base.printer.SetActiveExtruder(base.printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel);
            base.printer.StepCounter = base.printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel;
        }

        internal override bool CanSwitch(int extruder)
        {
            return false;
        }

        internal override bool NeedsChange()
        {
            return false;
        }

        /// <summary>
        /// Reports that nothing was done, consistent with NeedsChange.
        /// </summary>
        internal override bool Perform()
        {
            return false;
        }
    }
}
