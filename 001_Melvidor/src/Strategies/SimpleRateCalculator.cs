/*
 * Adds no members; rates come entirely from InverseRateCalculator's capped 1000000/a.
 */
namespace Strategies;

public class SimpleRateCalculator : Rates.Inverse.InverseRateCalculator
{
}
