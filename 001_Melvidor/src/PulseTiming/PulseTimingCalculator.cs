/*
 * Turns an input a into half of 2000000 / a and returns a fixed calibration factor.
 */
namespace PulseTiming
{
	public class PulseTimingCalculator : kXRPI1WrBxpQcWnylkX.TimingCalculatorBase
	{
		/// <summary>
		/// Input is capped at 200000. Zero or below 30 gives 32767, and 1000 gives 1000.
		/// </summary>
		public override uint fixrSsyafRf(uint a)
		{
			if (a > 200000)
				a = 200000;

			uint value = a == 0 ? 65535 : 2000000 / a;

			if (a < 30)
				value = 65535;

			return value / 2;
		}


		public override double GetCalibrationFactor()
		{
			return 3.351;
		}
	}
}
