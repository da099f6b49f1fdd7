namespace Rates.Inverse;

public class InverseRateCalculator : Sampling.IRateFunction
{
	public override uint GetRate(uint a)
	{
		if (a > 200000)
		{
			a = 200000u;
		}
		// Input is capped at 200000, so the result is at least 5; a = 0 throws division by zero.
		return 1000000u / a;
	}
}
