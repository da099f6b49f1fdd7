/*
 * Abstract read-only contract for a printer sensor source. Subclasses report position, scale and
 * rotation, unsigned per-axis step counts, velocities, accelerations, feed rate, a homing flag and
 * the current print state. It holds no state, so each value comes from the subclass on every call.
 */
using CZVCThWnjN867k0IP3t;

namespace PrinterSensors
{
	public abstract class PrinterSensorBase
	{
		public abstract float PositionX();
		public abstract float PositionY();
		public abstract float PositionZ();
		public abstract float ScaleX();
		public abstract float ScaleY();
		public abstract float ScaleZ();
		public abstract float RotationAngle();

		public abstract uint StepCountX();
		public abstract uint StepCountY();
		public abstract uint StepCountZ();
		public abstract uint StepCountE();

		public abstract float VelocityX();
		public abstract float VelocityY();
		public abstract float VelocityZ();
		public abstract float AccelerationX();
		public abstract float AccelerationY();
		public abstract float AccelerationZ();
		public abstract float AccelerationE();
		public abstract float FeedRate();
		public abstract bool IsHoming();
		/// <summary>
		/// Nullable, so a subclass may report no state at all.
		/// </summary>
		public abstract PrintState? CurrentState();
	}
}
