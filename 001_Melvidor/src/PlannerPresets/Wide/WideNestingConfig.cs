/*
 * Default preset with sheet and margin sizes raised to 1000 and edge tolerance 25; every other
 * value comes from DefaultNestingConfig.
 */
using App.Nesting.Presets;

namespace PlannerPresets.Wide;

public class WideNestingConfig : DefaultNestingConfig
{
	public override float GetSheetWidth()
	{
		return 1000f;
	}

	public override float GetSheetHeight()
	{
		return 1000f;
	}

	public override float GetMarginWidth()
	{
		return 1000f;
	}

	public override float GetMarginHeight()
	{
		return 1000f;
	}

	public override float GetEdgeTolerance()
	{
		return 25f;
	}
}
