/*
 * Adds no members; all rate behaviour comes from ScaledRateCalculator.
 */
namespace Rates.Legacy;

public class LegacyRateCalculator : Rates.Scaled.ScaledRateCalculator
{
}
