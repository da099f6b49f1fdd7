/*
 * Returns half of 2000000/a, with a capped at 200000; any a below 30 yields 32767.
 */
namespace Rates.Scaled;

public class ScaledRateCalculator : Sampling.IRateFunction
{
	public override uint GetRate(uint a)
	{
		if (a > 200000)
		{
			a = 200000u;
		}
		uint num = (a == 0) ? 0u : 2000000u / a;
		if (a < 30)
		{
			num = ushort.MaxValue;
		}
		return num / 2;
	}
}
