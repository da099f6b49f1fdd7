/*
 * Nesting preset that overrides every NestingConfigBase getter with a fixed constant;
 * WideNestingConfig derives from it and changes only sheet, margin and edge-tolerance values.
 */
using PlannerPresets;

namespace App.Nesting.Presets;

public class DefaultNestingConfig : NestingConfigBase
{
	/// <summary>
	/// Minimum and maximum spacing both return 10 here, while the Draft preset starts at 5.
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

	/// <summary>
	/// Square 2000 by 2000 bin; the Draft preset uses a height of 700.
	/// </summary>
	public override float GetBinHeight()
	{
		return 2000f;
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

	/// <summary>
	/// Sheet 640 by 640 with margins 800 and 960; the Wide preset replaces all four with 1000.
	/// </summary>
	public override float GetSheetWidth()
	{
		return 640f;
	}

	public override float GetSheetHeight()
	{
		return 640f;
	}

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
