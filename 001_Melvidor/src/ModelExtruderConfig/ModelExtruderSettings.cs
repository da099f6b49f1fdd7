/*
 * Supplies PrinterBase with the model extruder's toolchange values: fixed ToolchangeStage,
 * ContourType and count constants, plus Configuration settings. It matches SupportExtruderSettings
 * member for member, with model and support swapped wherever a stage, contour or setting belongs
 * to one extruder.
 */
using PrinterCore;
using Printing.Enums;
using Printing.Toolchange;

namespace ModelExtruderConfig
{
    public class ModelExtruderSettings : PrinterBase
    {
        public ModelExtruderSettings(Melvidor.Configuration.Configuration configuration) : base(configuration)
        {
        }

        public override ToolchangeStage GetBedTargetTemperature()
        {
            return ToolchangeStage.GarbageCenter;
        }

        public override ToolchangeStage GetBedCurrentTemperature()
        {
            return ToolchangeStage.ExtruderSwitchingToModelSlow;
        }

        /// <summary>
        /// Fixed at 250 in both extruder settings classes.
        /// </summary>
        public override int GetLayerCount()
        {
            return 250;
        }

        public override ToolchangeStage GetFanSpeed()
        {
            return ToolchangeStage.ExtruderSwitchingToModelFast;
        }

        public override ToolchangeStage GetNozzleTargetTemperature()
        {
            return ToolchangeStage.ExtruderSwitchingToModelBrushAvoid;
        }

        public override ToolchangeStage GetPrintSpeed()
        {
            return ToolchangeStage.ExtruderSwitchingToModelGarbageSide;
        }

        public override ToolchangeStage GetChamberTemperature()
        {
            return ToolchangeStage.ExtruderSwitchingToModelGarbageOutSide;
        }

        /// <summary>
        /// This method and GetMotorState return the support extruder's garbage-side stages, the
        /// reverse of what GetPrintSpeed and GetChamberTemperature return.
        /// </summary>
        public override ToolchangeStage GetOtherGarbageSideStage()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportGarbageSide;
        }

        public override ToolchangeStage GetMotorState()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportGarbageOutSide;
        }

        /// <summary>
        /// Settings are read from Configuration on every call and not held here, so changed
        /// configuration values show on the next call.
        /// </summary>
        public override float GetLayerHeight()
        {
            return Configuration.ES_RetractionBeforeChangeToModel;
        }

        public override float GetPurgeLength()
        {
            return Configuration.ES_PurgeAfterChangeToModel;
        }

        /// <summary>
        /// Delegates to the virtual GetPurgeLength, so it yields ES_PurgeAfterChangeToModel unless
        /// a subclass overrides that method.
        /// </summary>
        public override float GetRetractDistance()
        {
            return GetPurgeLength();
        }

        /// <summary>
        /// Returns the model-side retraction contours, where SupportExtruderSettings returns the
        /// matching support ones.
        /// </summary>
        public override ContourType GetPrintBounds()
        {
            return ContourType.RetractionModelBack;
        }

        public override ContourType GetHomePosition()
        {
            return ContourType.RetractionModelForward;
        }

        public override int GetProgressValue()
        {
            return Configuration.ES_RetractionBeforeChangeToModelSpeed;
        }

        public override int GetElapsedSeconds()
        {
            return Configuration.ES_PurgeAfterChangeToModelSpeed;
        }

        /// <summary>
        /// The low-temperature and extruder temperature values are the model's; ExtruderTemperature
        /// reads TempExtruder, while the support class reads SupportTempExtruder.
        /// </summary>
        public override int GetRemainingSeconds()
        {
            return Configuration.LowTempModel;
        }

        public override int ExtruderTemperature
        {
            get
            {
                return Configuration.TempExtruder;
            }
        }

        /// <summary>
        /// Returns the warming time, and GetErrorCode returns its margin, both read unchanged from
        /// Configuration.
        /// </summary>
        public override int GetStepCount()
        {
            return Configuration.WarmingTimeFromLowTempModel;
        }

        public override int GetErrorCode()
        {
            return Configuration.WarmingMarginTimeFromLowTempModel;
        }
    }
}
