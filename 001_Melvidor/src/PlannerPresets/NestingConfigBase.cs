using PlanningContracts;

namespace PlannerPresets
{
    /// <summary>
    /// A printer's motion limits under the names its presets override, in PlannerSettings' order:
    /// the three jerks, the two minimum feedrates, the two accelerations, the axis accelerations,
    /// steps per unit and maximum feedrates (X, Y, Z, E), then whether the kinematics are CoreXY.
    /// </summary>
    public abstract class NestingConfigBase : PlannerSettings
    {
        /// <summary>
        /// Subclasses supply values here. PlannerSettings callers see them only through the
        /// overrides below.
        /// </summary>
        public abstract float GetMinSpacing();
        public abstract float GetSpacingStep();
        public abstract float GetMaxSpacing();
        public abstract float GetRotationStep();
        public abstract float GetScaleFactor();
        public abstract float GetBinWidth();
        public abstract float GetBinHeight();
        public abstract uint GetMaxIterations();
        public abstract uint GetMaxPopulation();
        public abstract uint GetMutationRate();
        public abstract uint GetTimeLimit();
        public abstract float GetSheetWidth();
        public abstract float GetSheetHeight();
        public abstract float GetMarginWidth();
        public abstract float GetMarginHeight();
        public abstract float GetPartSpacing();
        public abstract float GetPartMargin();
        public abstract float GetEdgeTolerance();
        public abstract float GetAngleStep();
        public abstract bool IsFlipAllowed();

        /// <summary>
        /// The mapping is positional: each planner value returns the getter in the same place. For
        /// example, MaxXyJerk returns GetMinSpacing and MaxAccelerationX returns GetMaxIterations.
        /// Reordering either list changes what a preset yields.
        /// </summary>
        public override float MaxXyJerk() => GetMinSpacing();
        public override float MaxZJerk() => GetSpacingStep();
        public override float MaxEJerk() => GetMaxSpacing();
        public override float MinimumFeedrate() => GetRotationStep();
        public override float MinimumTravelFeedrate() => GetScaleFactor();
        public override float RetractAcceleration() => GetBinWidth();
        public override float Acceleration() => GetBinHeight();
        public override uint MaxAccelerationX() => GetMaxIterations();
        public override uint MaxAccelerationY() => GetMaxPopulation();
        public override uint MaxAccelerationZ() => GetMutationRate();
        public override uint MaxAccelerationE() => GetTimeLimit();
        public override float StepsPerUnitX() => GetSheetWidth();
        public override float StepsPerUnitY() => GetSheetHeight();
        public override float StepsPerUnitZ() => GetMarginWidth();
        public override float StepsPerUnitE() => GetMarginHeight();
        public override float MaxFeedrateX() => GetPartSpacing();
        public override float MaxFeedrateY() => GetPartMargin();
        public override float MaxFeedrateZ() => GetEdgeTolerance();
        public override float MaxFeedrateE() => GetAngleStep();
        public override bool IsCoreXY() => IsFlipAllowed();
    }
}
