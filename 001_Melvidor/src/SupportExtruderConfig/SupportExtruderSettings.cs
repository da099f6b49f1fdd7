/*
 * Supplies PrinterBase with the support extruder's toolchange values, matching
 * ModelExtruderSettings member for member with support and model swapped in each extruder-specific
 * stage, contour and Configuration setting. GarbageCenter and the constant 250 are the same in
 * both classes.
 */
using PrinterCore;
using Printing.Enums;
using Printing.Toolchange;

namespace SupportExtruderConfig
{
    public class SupportExtruderSettings : PrinterBase
    {
        public SupportExtruderSettings(Melvidor.Configuration.Configuration configuration) : base(configuration)
        {
        }

        public override ToolchangeStage GetBedTargetTemperature()
        {
            return ToolchangeStage.GarbageCenter;
        }

        /// <summary>
        /// The slow, fast, brush-avoid and garbage stages returned from here on all belong to
        /// switching toward support.
        /// </summary>
        public override ToolchangeStage GetBedCurrentTemperature()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportSlow;
        }

        public override int GetLayerCount()
        {
            return 250;
        }

        public override ToolchangeStage GetFanSpeed()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportFast;
        }

        public override ToolchangeStage GetNozzleTargetTemperature()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportBrushAvoid;
        }

        public override ToolchangeStage GetPrintSpeed()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportGarbageSide;
        }

        public override ToolchangeStage GetChamberTemperature()
        {
            return ToolchangeStage.ExtruderSwitchingToSupportGarbageOutSide;
        }

        /// <summary>
        /// This method and GetMotorState point at the model extruder's garbage-side stages, so each
        /// class names the other's stages.
        /// </summary>
        public override ToolchangeStage GetOtherGarbageSideStage()
        {
            return ToolchangeStage.ExtruderSwitchingToModelGarbageSide;
        }

        public override ToolchangeStage GetMotorState()
        {
            return ToolchangeStage.ExtruderSwitchingToModelGarbageOutSide;
        }

        /// <summary>
        /// Float and int settings are read from Configuration on every call rather than held here.
        /// </summary>
        public override float GetLayerHeight()
        {
            return Configuration.ES_RetractionBeforeChangeToSupport;
        }

        public override float GetPurgeLength()
        {
            return Configuration.ES_PurgeAfterChangeToSupport;
        }

        /// <summary>
        /// Goes through the virtual GetPurgeLength, giving ES_PurgeAfterChangeToSupport unless a
        /// subclass overrides that method.
        /// </summary>
        public override float GetRetractDistance()
        {
            return GetPurgeLength();
        }

        /// <summary>
        /// Support-side retraction contours, where the model class returns the model ones.
        /// </summary>
        public override ContourType GetPrintBounds()
        {
            return ContourType.RetractionSupportBack;
        }

        public override ContourType GetHomePosition()
        {
            return ContourType.RetractionSupportForward;
        }

        public override int GetProgressValue()
        {
            return Configuration.ES_RetractionBeforeChangeToSupportSpeed;
        }

        public override int GetElapsedSeconds()
        {
            return Configuration.ES_PurgeAfterChangeToSupportSpeed;
        }

        /// <summary>
        /// Returns LowTempSupport, the support counterpart of the model class's LowTempModel.
        /// </summary>
        public override int GetRemainingSeconds()
        {
            return Configuration.LowTempSupport;
        }

        /// <summary>
        /// Reads SupportTempExtruder, whereas the model class reads TempExtruder.
        /// </summary>
        public override int ExtruderTemperature
        {
            get
            {
                return Configuration.SupportTempExtruder;
            }
        }

        /// <summary>
        /// The warming time and its margin after low temperature are the support-side settings.
        /// </summary>
        public override int GetStepCount()
        {
            return Configuration.WarmingTimeFromLowTempSupport;
        }

        public override int GetErrorCode()
        {
            return Configuration.WarmingMarginTimeFromLowTempSupport;
        }
    }
}
