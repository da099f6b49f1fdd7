/*
 * Handles an extruder change: the requested index is stored in printer.StepCounter, NeedsChange
 * decides whether a switch is due, and Perform queues the moves, retracts, heating and purging
 * between start and end status sections. The constructor builds two motion settings objects from
 * the profile configuration. Index 0 selects the model settings and any other index selects the
 * support settings. NotifyHost decides whether Perform queues a Z move on the host controller, and
 * derived classes turn it off. CanSwitch must run before Perform, because Perform reads the stored
 * index.
 */
using ExtruderStates;
using PrinterControl;
using Printing.Enums;
using Printing.Extensions;
using Printing.Sections;

namespace ExtruderSwitching
{
    public class ExtruderSwitchBase : ExtruderState
    {
        /// <summary>
        /// Same controller as the one passed to the base; Perform uses it only for the host Z move.
        /// </summary>
        protected PrinterController Host;
        protected Melvidor.Configuration.Configuration PrinterConfiguration;
        protected Printing.Models.PrinterBase Printer;
        protected bool NotifyHost;
        /// <summary>
        /// Built once in the constructor; GetExtruderMotion picks between this field and the next.
        /// </summary>
        protected PrinterCore.PrinterBase ExtruderZeroMotion;
        protected PrinterCore.PrinterBase ExtruderOneMotion;
        public ExtruderSwitchBase(PrinterController controller)
            : base(controller)
        {
            Host = controller;
            PrinterConfiguration = controller.GetPrinterProfile().Configuration;
            Printer = controller.GetPrinterProfile().Printer;
            // Defaults to true, so the host Z move is queued unless a derived class clears the
            // flag.
            NotifyHost = true;
            ExtruderZeroMotion = new ModelExtruderConfig.ModelExtruderSettings(controller.GetPrinterProfile().Configuration);
            ExtruderOneMotion = new SupportExtruderConfig.SupportExtruderSettings(controller.GetPrinterProfile().Configuration);
        }

        /// <summary>
        /// Delegates to CanSwitch to store the target index; nothing is queued until Perform runs.
        /// </summary>
        internal override void SwitchExtruder(int extruderIndex)
        {
            CanSwitch(extruderIndex);
        }

        /// <summary>
        /// Writes the target index into printer.StepCounter as a side effect, so NeedsChange and
        /// Perform compare against it.
        /// </summary>
        internal override bool CanSwitch(int extruderIndex)
        {
            printer.StepCounter = extruderIndex;
            return NeedsChange();
        }

        internal override bool NeedsChange()
        {
            // True while the state is ready, or when the target differs from the active extruder;
            // for example, target 1 with active 0 gives true even when not ready.
            return printer.GetState().IsReady() || printer.StepCounter != printer.GetActiveExtruder();
        }

        internal override bool Perform()
        {
            // Returning here leaves the state untouched, so repeating Perform for the active
            // extruder queues nothing unless the state is ready.
            if (!NeedsChange())
                return false;

            printer.SendExtruderStatus(SectionKind.ExtruderChangeStart);

            printer.SendRawCommand(@"M101   @SE3
");
            // Picked from the target index before SetActiveExtruder changes the active extruder.
            var motion = GetExtruderMotion(printer.StepCounter);

            printer.EnqueueMove(lineType: 101, speed: printer.GetPrinterProfile().Configuration.R_IdleMoveSpeed, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetFanSpeed());

            // Retracts only when the state is not ready.
            if (!printer.GetState().IsReady())
            {
                printer.RetractWith(motion);
            }

            printer.EnqueueMove(lineType: 101, speed: 500, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetBedCurrentTemperature());
            // After this call, NeedsChange returns false unless the state is ready.
            printer.SetActiveExtruder(printer.StepCounter);
            if (printer.GetState().IsReady())
            {
                // The support extruder is heated only when both the printer's switching setting
                // and ES_SwitchExtruder allow it; the model extruder is always heated.
                if (EnumExtensions.ToBoolean(Printer.GetExtruderSwitching()) && PrinterConfiguration.ES_SwitchExtruder)
                {
                    printer.SetExtruderTemperature(PrinterConfiguration.SupportTempExtruder, PrinterConfiguration.ES_ExtruderNrSupport);
                }
                printer.SetExtruderTemperature(PrinterConfiguration.TempExtruder, PrinterConfiguration.ES_ExtruderNrModel);
                //Wait for temp and cooling
                printer.WaitForHeating(0);
            }

            // Replaces extrude, prime and retract with a host Z move when switching to the model
            // extruder while prepared, or to any other extruder while finished.
            if (((printer.GetState().IsPrepared && printer.StepCounter == printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel)
                || (printer.GetState().IsFinished && printer.StepCounter != printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel)))
            {
                if (NotifyHost)
                {
                    Host.QueueMove(printer.Cursor.Z, null, null);

                }
            }
            else
            {
                printer.ExtrudeWith(motion);
                printer.Prime();
                printer.Retract();
            }

            printer.SendExtruderStatus(SectionKind.ExtruderChangeEnd);
            // Clears the flag matching the target: IsPrepared for the model index and IsFinished
            // otherwise.
            if (printer.StepCounter == printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel)
                printer.GetState().IsPrepared = false;
            else
                printer.GetState().IsFinished = false;

            printer.Cursor = new Melvidor.Data.Point3(-1, -1, 0);

            return true;
        }

        /// <summary>
        /// Uses the retract distance when the target's flag is set (IsPrepared for the model index,
        /// IsFinished otherwise), and the purge length when it is not.
        /// </summary>
        protected void ApplyExtruderOffset(PrinterCore.PrinterBase data)
        {
            var distance = (printer.StepCounter == printer.GetPrinterProfile().Configuration.ES_ExtruderNrModel ? printer.GetState().IsPrepared : printer.GetState().IsFinished)
                ? data.GetRetractDistance() : data.GetPurgeLength();

            printer.ExtrudeBy(data.GetElapsedSeconds(), distance, data.GetHomePosition());
        }

        /// <summary>
        /// An optional pause comes first. Each pass then queues two moves, with even and odd passes
        /// using different pairs, and one closing move follows. For example, 3 passes give 7 moves.
        /// A count of zero or less queues no moves.
        /// </summary>
        protected void RunBrushingSequence(PrinterCore.PrinterBase motion, PrinterController controller)
        {
            var timeBefore = controller.GetPrinterProfile().Configuration.ES_SleepTimeBeforeBrushing;
            if (timeBefore > 0)
            {
                controller.EnqueueMove(lineType: 4, contourType: ContourType.Unknown, pauseTime: timeBefore);
            }
            var Times = controller.GetPrinterProfile().Configuration.ES_BrushingTimes;
            if (Times > 0)
            {
                for (int i = 0; i < Times; i++)
                {
                    if (i % 2 == 0)
                    {
                        controller.EnqueueMove(lineType: 101, speed: controller.GetPrinterProfile().Configuration.R_IdleMoveSpeed, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetMotorState());
                        controller.EnqueueMove(lineType: 101, speed: controller.GetPrinterProfile().Configuration.R_IdleMoveSpeed, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetOtherGarbageSideStage());
                    }
                    else
                    {
                        controller.EnqueueMove(lineType: 101, speed: controller.GetPrinterProfile().Configuration.R_IdleMoveSpeed, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetChamberTemperature());
                        controller.EnqueueMove(lineType: 101, speed: controller.GetPrinterProfile().Configuration.R_IdleMoveSpeed, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetPrintSpeed());
                    }
                }
                controller.EnqueueMove(lineType: 101, speed: controller.GetPrinterProfile().Configuration.R_IdleMoveSpeed, contourType: ContourType.Jump, turnOffBeeping: (byte)motion.GetBedTargetTemperature());
            }
        }

        protected PrinterCore.PrinterBase GetExtruderMotion(int extruderIndex)
        {
            // Any index other than 0, including negative values, maps to the support settings.
            return extruderIndex == 0 ? ExtruderZeroMotion : ExtruderOneMotion;
        }
    }
}
