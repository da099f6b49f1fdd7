using App.Nesting.Presets;

namespace WhhG0nJ1A49nTEacSP9;

/// <summary>
/// Same as the default preset except for a 1000 by 1000 sheet, 1000 margins and an edge tolerance
/// of 25.
/// </summary>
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
