/*
 * Names mesh colour areas by explicit value; the values are sparse, and UnselectedSupportModel
 * (67) is listed before members with lower values, so declaration order is not value order.
 */
#pragma warning disable

namespace Melvidor.Settings.Implementations
{
	public enum MeshColorArea
	{
		Model = 0,
		Support = 1,
		Raft = 2,
		SmallContour = 3,
		Seam = 4,
		Pause = 5,
		ModelMaterialSupport = 6,
		HybridSupport = 18,
		UnselectedModel = 20,
		HoveredModel = 21,
		SelectedModel = 22,
		CollidedModel = 23,
		OutsidePlatformModel = 24,
		SelectedSupportModel = 60,
		UnselectedSupportModel = 67,
		UnselectedSupport = 61,
		HoveredSupport = 62,
		SelectedSupport = 63,
		HintSupport = 64,
		BridgeEnabledSupport = 65,
		BridgeDisabledSupport = 66,
	}
}
