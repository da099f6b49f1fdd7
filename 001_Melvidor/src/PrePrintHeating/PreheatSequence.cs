/*
 * Sends the pre-print command sequence to a printer controller: the filtration fan when supported,
 * bed and chamber heating, extruder heating on multi-extruder machines, two raft heights when
 * deformation scanning is enabled, and printer initialization. The base sequence and a variant for
 * one printer model read the same session configuration, and the two height helpers are shared by
 * both. A static factory picks the variant from the printer model, so callers get the right
 * sequence without checking the model themselves.
 */
using Data = Melvidor.Data;
using PrinterModels = Melvidor.Printers.Enums.PrinterModel;

using App.Slicing.Session;
using PrinterControl;
using Printing.Enums;
using Printing.Extensions;

namespace PrePrintHeating
{
    /// <summary>
    /// Heats the printer up before the print starts.
    /// </summary>
    public class PreheatSequence
    {
        /// <summary>
        /// Every command in the sequence goes through Writer, while Context is read at call time
        /// for printer capabilities, configuration and settings, so changes to the session before
        /// the call are picked up.
        /// </summary>
        protected PrinterController Writer;
        protected ISlicingSession Context;

        public PreheatSequence(PrinterController writer, ISlicingSession context)
        {
            Writer = writer;
            Context = context;
        }

        /// <summary>
        /// Heats bed and chamber first, then extruders, and only then initializes the printer and
        /// resets the cursor, so initialization runs after heating has been requested.
        /// </summary>
        public virtual void PreheatBeforePrint()
        {
            if (Context.Printer.SupportsFeature())
            {
                // The fan speed is treated as a percentage and scaled to a byte, e.g. 50 gives 50
                // / 100 * 255 = 127.5, truncated to 127.
                Writer.SendMove(
                    null, null, null,
                    null, null, ContourType.Unknown, null, null,
                    (byte)(Context.Configuration.FiltrationFanSpeed / 100f * 255f),
                    null, null, null, 1); // Filtration fan on
            }
            Writer.SetBedTemperature(Context.Configuration.TempBed);
            Writer.SetChamberTemperature(Context.Configuration.TempChamber);

            // Single-extruder printers skip extruder heating and the wait here; with extruder
            // switching enabled in both printer and configuration, the support extruder is set
            // before the model extruder, and the wait is requested after both.
            if (!Context.Printer.IsSingleExtruder)
            {
                if (EnumExtensions.ToBoolean(Context.Printer.GetExtruderSwitching()) && Context.Configuration.ES_SwitchExtruder)
                {
                    Writer.SetExtruderTemperature(Context.Configuration.SupportTempExtruder, Context.Configuration.ES_ExtruderNrSupport);
                }
                Writer.SetExtruderTemperature(Context.Configuration.TempExtruder, Context.Configuration.ES_ExtruderNrModel);
                Writer.WaitForHeating(0);
            }

            if (Context.Configuration.EnableDeformationScan)
            {
                // The first-layer and raft-top heights are passed to SendFlowRate as the two Z
                // offsets used by the deformation scan.
                float raftOffsetZ = GetFirstLayerHeight();
                float surfaceOffsetZ = GetRaftTopHeight();
                Writer.SendFlowRate(raftOffsetZ, surfaceOffsetZ);
            }

            Writer.InitializePrinter();
            // Sets the controller's tracked position after initialization; -1 for X and Y is the
            // value this sequence assigns.
            Writer.Cursor = new Data::Point3(-1, -1, 15);
        }

        /// <summary>
        /// Starts from the base raft height and adds the support Z offset only when extruder 1
        /// prints the raft, e.g. RB_Height 0.3 and offset 0.1 give 0.4.
        /// </summary>
        protected float GetFirstLayerHeight()
        {
            float raftOffsetZ = Context.Configuration.RB_Height;

            if (Context.Configuration.ES_ExtruderNrRaft == 1)
            {
                raftOffsetZ += (float)Context.Configuration.ES_SupportOffsetZ;
            }

            return raftOffsetZ;
        }

        protected float GetRaftTopHeight()
        {
            // Adds one default raft layer height per layer above the first, e.g. RB_Height 0.3,
            // default 0.2 and 3 layers give 0.3 + 0.2 * 2 = 0.7.
            float surfaceOffsetZ = Context.Configuration.RB_Height + Context.Configuration.RB_RaftDefaultHeight * (Context.Settings.RaftLayers - 1);

            if (Context.Configuration.ES_ExtruderNrRaftSurface == 1)
            {
                surfaceOffsetZ += (float)Context.Configuration.ES_SupportOffsetZ;
            }

            return surfaceOffsetZ;
        }
    }
}

namespace PrinterVariantPreheat
{
    /// <summary>
    /// <inheritdoc cref="PrePrintHeating.PreheatSequence"/> Only for Endureal.
    /// </summary>
    public class FixedPreheatSequence : PrePrintHeating.PreheatSequence
    {
        public FixedPreheatSequence(PrinterController writer, ISlicingSession context) : base(writer, context)
        {
        }

        /// <summary>
        /// Unlike the base sequence, sets chamber before bed, sends no extruder temperatures and
        /// waits only when temperature stabilization is enabled, using the configured stabilization
        /// time instead of 0.
        /// </summary>
        public override void PreheatBeforePrint()
        {
            if (Context.Printer.SupportsFeature())
            {
                Writer.SendMove(
                    null, null, null,
                    null, null, ContourType.Unknown, null, null,
                    (byte)(Context.Configuration.FiltrationFanSpeed / 100f * 255f),
                    null, null, null, 1); // Filtration fan on
            }

            Writer.SetChamberTemperature(Context.Configuration.TempChamber);
            Writer.SetBedTemperature(Context.Configuration.TempBed);

            if (Context.Settings.TemperatureStabilization)
            {
                Writer.WaitForHeating(Context.Settings.TemperatureStabilizationTime);
            }

            if (Context.Configuration.EnableDeformationScan)
            {
                float raftOffsetZ = GetFirstLayerHeight();
                float surfaceOffsetZ = GetRaftTopHeight();
                Writer.SendFlowRate(raftOffsetZ, surfaceOffsetZ);
            }

            Writer.InitializePrinter();
            Writer.Cursor = new Data::Point3(-1, -1, 15);
        }
    }
}

namespace PreheatFactories
{
    public static class PreheatSequenceFactory
    {
        /// <summary>
        /// Returns the fixed-sequence variant for one printer model and the base sequence for every
        /// other model.
        /// </summary>
        public static PrePrintHeating.PreheatSequence CreatePreheatSequence(PrinterController writer, ISlicingSession context)
        {
            if (context.Printer.GetPrinterModel() == PrinterModels.Endureal)
            {
                return new PrinterVariantPreheat.FixedPreheatSequence(writer, context);
            }

            return new PrePrintHeating.PreheatSequence(writer, context);
        }
    }
}
