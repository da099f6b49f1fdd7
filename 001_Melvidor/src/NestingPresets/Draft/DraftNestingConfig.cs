/*
 * Nesting preset that overrides every NestingConfigBase getter with a constant; FastNestingConfig
 * inherits it unchanged.
 */
using PlannerPresets;

namespace NestingPresets.Draft;

public class DraftNestingConfig : NestingConfigBase
{
	/// <summary>
	/// Minimum spacing 5 against 10 in DefaultNestingConfig; the step and maximum match.
	/// </summary>
	public override float GetMinSpacing()
	{
		return 5f;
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
	/// Bin height 700 instead of the Default preset's 2000; width stays 2000.
	/// </summary>
	public override float GetBinHeight()
	{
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

	/// <summary>
	/// Time limit 5000, against 4000 in the Default preset.
	/// </summary>
	public override uint GetTimeLimit()
	{
		return 5000u;
	}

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

	public override float GetPartSpacing()
	{
		return 200f;
	}

	public override float GetPartMargin()
	{
		return 200f;
	}

	/// <summary>
	/// Edge tolerance 20, between the Default preset's 5 and the Wide preset's 25.
	/// </summary>
	public override float GetEdgeTolerance()
	{
		return 20f;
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
