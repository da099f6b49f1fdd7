/*
 * Abstract source of the planner's machine limits: jerk, minimum feedrates, accelerations, and
 * per-axis X, Y, Z, E acceleration, steps-per-unit and feedrate maxima.
 */
namespace PlanningContracts {
    public abstract class PlannerSettings {
        public abstract float MaxXyJerk();

        public abstract float MaxZJerk();

        public abstract float MaxEJerk();

        public abstract float MinimumFeedrate();

        public abstract float MinimumTravelFeedrate();
        public abstract float RetractAcceleration();

        public abstract float Acceleration();

        public abstract uint MaxAccelerationX();

        public abstract uint MaxAccelerationY();

        public abstract uint MaxAccelerationZ();

        public abstract uint MaxAccelerationE();

        public abstract float StepsPerUnitX();

        public abstract float StepsPerUnitY();

        public abstract float StepsPerUnitZ();

        public abstract float StepsPerUnitE();

        public abstract float MaxFeedrateX();

        public abstract float MaxFeedrateY();

        public abstract float MaxFeedrateZ();

        public abstract float MaxFeedrateE();

        /// <summary>
        /// True makes the planner count X and Y as combined A = dx + dy and B = dx − dy motor
        /// steps.
        /// </summary>
        public abstract bool IsCoreXY();
    }
}
