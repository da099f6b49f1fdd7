/*
 * Carries out a tool change on a multi-extruder printer as a fixed sequence of commands on the
 * shared PrinterController. Perform reads the target from printer.StepCounter, gets the switch
 * parameters for it, queues moves around SetActiveExtruder, reheats and primes, optionally
 * retracts, then updates the printer state flags for the next change.
 */
using PrinterCore;
using Printing.Enums;
using ExtruderSwitching;
using Printing.Sections;
using PrinterControl;
using Printing.Extensions;
using Melvidor.Data;

namespace MultiExtruder
{
    public class MultiExtruderState : ExtruderSwitchBase
    {
        public MultiExtruderState(PrinterController printer)
            : base(printer)
        {
        }

        /// <summary>
        /// Returns false without sending anything when no change is needed, true once the whole
        /// sequence has been issued.
        /// </summary>
        internal override bool Perform()
        {
            if (!this.NeedsChange())
            {
                return false;
            }
            base.printer.SendExtruderStatus(SectionKind.ExtruderChangeStart);
            this.printer.SendRawCommand(StringResources.StringTable.GetMessage(35202));
            PrinterBase extruderSwitchOperations = this.GetExtruderMotion(this.printer.StepCounter);
            // Each queued move carries one value from extruderSwitchOperations cast to byte, so
            // only its low eight bits are passed on.
            base.printer.EnqueueMove(new int?(101), null, null, null, new int?(this.printer.GetPrinterProfile().Configuration.R_IdleMoveSpeed), null, ContourType.Unknown, null, null, null, null, new byte?((byte)extruderSwitchOperations.GetNozzleTargetTemperature()), null);
            base.printer.EnqueueMove(new int?(101), null, null, null, new int?(this.printer.GetPrinterProfile().Configuration.R_IdleMoveSpeed), null, ContourType.Unknown, null, null, null, null, new byte?((byte)extruderSwitchOperations.GetMotorState()), null);
            if (!base.printer.GetState().IsReady())
            {
                base.printer.RetractWith(extruderSwitchOperations);
            }
            base.printer.EnqueueMove(new int?(101), null, null, null, new int?(this.printer.GetPrinterProfile().Configuration.R_IdleMoveSpeed), null, ContourType.Unknown, null, null, null, null, new byte?((byte)extruderSwitchOperations.GetFanSpeed()), null);
            base.printer.EnqueueMove(new int?(101), null, null, null, new int?(500), null, ContourType.Unknown, null, null, null, null, new byte?((byte)extruderSwitchOperations.GetBedCurrentTemperature()), null);
            // The switch happens after four of the parameter moves and before the last one.
            base.printer.SetActiveExtruder(base.printer.StepCounter);
            base.printer.EnqueueMove(new int?(101), null, null, null, new int?(this.printer.GetPrinterProfile().Configuration.R_IdleMoveSpeed), null, ContourType.Unknown, null, null, null, null, new byte?((byte)extruderSwitchOperations.GetBedTargetTemperature()), null);
            // When the state is ready, the model extruder and, if switching is enabled in both
            // places checked, the support extruder get their temperatures set before waiting for
            // heating.
            if (this.printer.GetState().IsReady())
            {
                if (Printing.Extensions.EnumExtensions.ToBoolean(Printer.GetExtruderSwitching()) && PrinterConfiguration.ES_SwitchExtruder)
                {
                    base.printer.SetExtruderTemperature(PrinterConfiguration.SupportTempExtruder, PrinterConfiguration.ES_ExtruderNrSupport);
                }
                base.printer.SetExtruderTemperature(PrinterConfiguration.TempExtruder, PrinterConfiguration.ES_ExtruderNrModel);
                base.printer.WaitForHeating(0);
            }
            // Without extruder switching a fixed extrusion follows; otherwise the extruder offset
            // is applied instead.
            if (base.printer.GetState().IsReady() && !Printing.Extensions.EnumExtensions.ToBoolean(base.printer.GetPrinterProfile().Printer.GetExtruderSwitching()))
            {
                base.printer.ExtrudeBy(4800, 20f, ContourType.RetractionForward);
            }
            else
            {
                base.ApplyExtruderOffset(extruderSwitchOperations);
            }
            base.printer.Prime();
            base.RunBrushingSequence(extruderSwitchOperations, base.printer);
            // Retracts unless the model extruder is the target while IsPrepared is set, or another
            // extruder is the target while IsFinished is set.
            if (!base.printer.GetState().IsPrepared || base.printer.StepCounter != base.printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel)
            {
                if (!base.printer.GetState().IsFinished || base.printer.StepCounter == base.printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel)
                {
                    base.printer.Retract();
                }
            }
            base.printer.SendExtruderStatus(SectionKind.ExtruderChangeEnd);
            base.printer.SendRawCommand(StringResources.StringTable.GetMessage(35252));
            // The flag consulted above for this target is cleared, so the next change to the same
            // extruder retracts.
            if (base.printer.StepCounter == base.printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel)
            {
                base.printer.GetState().IsPrepared = false;
            }
            else
            {
                base.printer.GetState().IsFinished = false;
            }
            base.printer.Cursor = new Point3(-1d, -1d, 0d);
            return true;
        }
    }
}
