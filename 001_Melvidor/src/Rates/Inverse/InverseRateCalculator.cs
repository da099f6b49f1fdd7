namespace Rates.Inverse;

public class InverseRateCalculator : Sampling.IRateFunction
{
	public override uint GetRate(uint a)
	{
		if (a > 200000)
		{
			a = 200000u;
		}
		// Input is capped at 200000, so the result is at least 5; a = 0 is taken as 1, the slowest rate.
		return 1000000u / System.Math.Max(a, 1u);
	}
}
