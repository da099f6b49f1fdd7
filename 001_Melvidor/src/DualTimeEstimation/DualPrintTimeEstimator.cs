/*
 * Supplies the dual-printer geometry to the base estimator by overriding its toolchange
 * coordinates, and turns on the support-side reset that the base leaves off.
 */
using PrintTimeEstimation;

namespace DualTimeEstimation;

public class DualPrintTimeEstimator : PrintTimeEstimator
{
	/// <summary>
	/// Midway between the two sides: (282 + 1) / 2 = 141.5.
	/// </summary>
	protected override float GarbageCenterX => (ModelSideX + SupportSideX) / 2f;

	protected override float GarbageCenterY => SideY;

	protected override float ModelSideX => 282f;

	protected override float SupportSideX => 1f;

	protected override float SideY => 275f;

	protected override float GarbageOutOffset => 50f;

	protected override float GarbageSideOffset => 36f;

	protected override float FastOffset => 25f;

	protected override float HotendCleaningX => 67.5f;

	protected override float HotendY => 65.5f;

	protected override float HotendCleaningY => HotendY - 52.5f;

	protected override bool NeedsSupportFlush => true;

	public DualPrintTimeEstimator(uint defaultFeedrate)
		: base(defaultFeedrate)
	{
	}
}
