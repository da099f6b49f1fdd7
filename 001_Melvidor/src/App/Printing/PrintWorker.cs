/*
 * Base background worker for print jobs that publishes start, finish and unhandled-error events.
 * Before printing, it rejects an empty layer list or a total z increase beyond the printer's
 * z-axis limit. It also configures retraction on a planner context according to printer model and
 * firmware, then strips the retraction and rising layers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melvidor.Printers.Enums;

namespace App.Printing
{
    public abstract partial class PrintWorker : BackgroundWorker
    {
        #region Events
        public event EventHandler<PrintStartedEventArgs> PrintStarted;

        public event EventHandler<PrintFinishedEventArgs> PrintFinished;

        public event EventHandler<UnhandledExceptionEventArgs> UnhandledErrorActionRaised;
        #endregion Events


        /// <summary>
        /// Gets the requested z increase distance.
        /// </summary>
        public float CurrentZIncrease()
        {
            return GetZIncrease();
        }


        /// <summary>
        /// Checks if additional z distance exceeds hardware limit.
        /// </summary>
        /// <param name="layers">Collection of gcode layers.</param>
        /// <param name="zIncrease">Radised z value.</param>
        /// <exception cref="Exception"></exception>
        protected void ValidateItemsFit<TGcodeObject>(List<TGcodeObject> layers, double zIncrease)
        {
            // The empty-list check runs first. Both thrown exceptions carry a Data entry set to
            // true under the same looked-up key, so handlers can tell these errors apart.
            if (layers.Count == 0)
            {
                throw new Exception(StringLookup.StringTable.GetString(18246)) { Data = { { StringLookup.StringTable.GetString(18288), true } } };
            }
            // The caller's increase is added to the worker's own increase. With a limit of 15, 10
            // plus 5 passes and 10 plus 6 throws.
            if (zIncrease + GetZIncrease() > Printer.Printer.GetZAxisMaxSteps())
            {
                throw new Exception(StringLookup.StringTable.GetString(28144)) { Data = { { StringLookup.StringTable.GetString(18288), true } } };
            }
        }


        /// <summary>
        /// Sets proper retraction start/end position depending on printer model.
        /// </summary>
        protected virtual void ApplyPrinterSetup(PlannerContext gcodeObject)
        {
            if (Printer.Printer.PrinterModel == PrinterModel.Inventure)
            {
                if (FirmwareVersion.SupportsGToMCodeConversion(Printer.Printer.GetPrinterFWVersion()))
                {
                    // An extruder other than the configured ES_ExtruderNrModel gets
                    // ES_RetractionExtruderNrModel; otherwise EsRetraction is used. Both are built
                    // from the same configuration.
                    IRetraction iRetraction = (gcodeObject.GetExtruder() != Printer.Configuration.ES_ExtruderNrModel) ? new ES_RetractionExtruderNrModel(Printer.Configuration) : (IRetraction)new EsRetraction(Printer.Configuration);
                    IRetraction retractionPosition = iRetraction;
                    gcodeObject.SetRetractionData(retractionPosition);
                }
                else
                {
                    // Firmware without the conversion gets fixed values passed directly.
                    gcodeObject.SetRetractionData(4800, 20.0f, MoveType.RetractionBack);
                }
            }
            // These removals run for every printer model, after any retraction setup.
            gcodeObject.RemoveRetractionLayer();
            gcodeObject.RemoveRisingLayer();
        }


        /// <summary>
        /// Called when unexpected exception is raised.
        /// </summary>
        protected virtual void OnUnhandledException(UnhandledExceptionEventArgs e)
        {
            // With no subscribers, the null-conditional call does nothing.
            this.UnhandledErrorActionRaised?.Invoke(this, e);
        }
    }
}
