/*
 * Holds contour settings from configuration for derived classes, with SimplifyPolygonModel
 * multiplied by 10000000 into SimplifyScale.
 */
namespace PrintingBase
{
	public abstract class ContourSettingsBase
	{
		protected readonly double SimplifyScale;
		protected readonly double ContourOffset;

		protected ContourSettingsBase(Melvidor.Configuration.Configuration configuration)
		{
			SimplifyScale = configuration.SimplifyPolygonModel * 10000000f;
			ContourOffset = configuration.SL_ContourOffset;
		}
	}
}
