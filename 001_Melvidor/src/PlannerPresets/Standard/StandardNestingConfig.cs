/*
 * Supplies a fixed nesting preset where every override returns a constant. Next to
 * DraftNestingConfig it keeps the same bin, iteration and population values, but has a 10 minimum
 * spacing, a 4000 time limit, a 640 by 640 sheet, 800 by 960 margins and an edge tolerance of 5.
 */
using PlannerPresets;

namespace PlannerPresets.Standard;

/// <summary>
/// Same values as DefaultNestingConfig except for a bin height of 700 instead of 2000.
/// </summary>
public class StandardNestingConfig : NestingConfigBase
{
	/// <summary>
	/// Equal to GetMaxSpacing, so the spacing range from minimum to maximum has zero width.
	/// </summary>
	public override float GetMinSpacing()
	{
		return 10f;
	}

	public override float GetSpacingStep()
	{
		return 0.4f;
	}

	public override float GetMaxSpacing()
	{
		return 10f;
	}

	public override float GetRotationStep()
	{
		return 0.05f;
	}

	public override float GetScaleFactor()
	{
		return 100f;
	}

	public override float GetBinWidth()
	{
		return 2000f;
	}

	public override float GetBinHeight()
	{
		// Height 700 against width 2000 gives a wide, shallow bin.
		return 700f;
	}

	public override uint GetMaxIterations()
	{
		return 3000u;
	}

	public override uint GetMaxPopulation()
	{
		return 3000u;
	}

	public override uint GetMutationRate()
	{
		return 50u;
	}

	public override uint GetTimeLimit()
	{
		return 4000u;
	}

	public override float GetSheetWidth()
	{
		return 640f;
	}

	public override float GetSheetHeight()
	{
		return 640f;
	}

	/// <summary>
	/// Margins are not square, 800 wide and 960 high, unlike the square 640 sheet.
	/// </summary>
	public override float GetMarginWidth()
	{
		return 800f;
	}

	public override float GetMarginHeight()
	{
		return 960f;
	}

	public override float GetPartSpacing()
	{
		return 200f;
	}

	public override float GetPartMargin()
	{
		return 200f;
	}

	public override float GetEdgeTolerance()
	{
		return 5f;
	}

	public override float GetAngleStep()
	{
		return 45f;
	}

	public override bool IsFlipAllowed()
	{
		return false;
	}
}
