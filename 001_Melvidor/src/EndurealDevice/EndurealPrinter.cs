using LongGeometry;
using System;
using System.Collections.Generic;
using DualPrinterProfiles;
using Melvidor.Configuration;
using Enums = Melvidor.Printers.Enums;

namespace EndurealDevice
{
    /// <summary>
    /// Represents Inkspire 2 Endureal printer with waste tower
    /// </summary>
    public class EndurealPrinter : M300DualPrinter
    {
		#region Private properties and functions
		private Guid m_guid;
		private readonly Enums.HardwareVersion m_hardwareVersion;
		private readonly BuildPlatform m_PlatformSize;
		private readonly MachineSettings m_toolheadSettings;
		private readonly bool m_wasteTowerEnabled;
		#endregion

		#region Public overrides
		/// <summary>
		/// Returns printer GUID
		/// </summary>
		public override Guid Id
		{
			get
			{
				if (m_guid == Guid.Empty)
				{
					m_guid = new Guid("AA312FCB-D84C-4046-B238-44FF1D2ED4F5");
				}
				return m_guid;
			}
		}
		/// <summary>
		/// Returns printer hardware version
		/// </summary>
		public override Enums.HardwareVersion HardwareVersion => m_hardwareVersion;
		/// <summary>
		/// Returns printer platform size
		/// </summary>
		public override BuildPlatform PlatformSize => m_PlatformSize;
		/// <summary>
		/// Returns printer model
		/// </summary>
		public override string Model => "Inkspire 2 Endureal";
		/// <summary>
		/// Returns printer model enum
		/// </summary>
		public override Enums.PrinterModel PrinterModel => Enums.PrinterModel.Endureal;
		/// <summary>
		/// Returns icon url in printer select control
		/// </summary>
		public override string ImageUrl => "images/printerselect/sm_melvidor_endureal_v2-0_50.png";
		/// <summary>
		/// Returns icon url in debug information window
		/// </summary>
		public override string GetDescription() => "pack://application:,,,/SOLVITEC;component/Images/Debug/Endureal.png";
		/// <summary>
		/// Returns icon url in printer setup
		/// </summary>
		public override string BigImageUrl => "images/printerselect/phto_putty_melvidor_inkspire2-endureal_45-copy3.png";

		/// <summary>
		/// Returns print job for printer, with waste tower when it is enabled
		/// </summary>
		public override ExtruderPlanner CreatePrintJob(LayerBase a, Melvidor.Configuration.Configuration b)
		{
			// The waste tower session is used only when the configuration enables it. Otherwise
			// the standard session builds the job.
			if (b.ES_WasteTowerEnable)
			{
				return new WasteTowerPrintSession(a, b);
			}
			return new StandardPrintSession(a, b);
		}

		/// <summary>
		/// Returns toolhead settings for printer
		/// </summary>
		public override MachineSettings GetToolheadSettings() => m_toolheadSettings;

		/// <summary>
		/// Returns the outline of the Inkspire2 Endureal Waste Tower presented as a list of points
		/// </summary>
		public override List<LongPair> GetWasteTowerOutline(Melvidor.Configuration.Configuration a)
        {
            // Converts millimetres into the fixed-point units used by LongPair, at 10,000,000 units
            // per millimetre. For example, 300 mm becomes 3,000,000,000. That is larger than
            // int.MaxValue, which is why the products are computed in float.
            const int conversionMultipier = 10000000;
            // The tower strip is 7 mm deep and lies just beyond the platform's far Y edge, from Y
            // = 300 to Y = 307 mm.
            const int wasteTowerMarginFromLamp = 7;

			// Half the tower width, widened on each side by RB_RG_Enlarge. For example, a size of
			// 20 with an enlargement of 1 gives a half-width of 11. With a center of 50, the tower
			// then spans X = 39 to 61 mm.
			float halfWasteTowerSize = (a.ES_WasteTowerSizeX / 2f) + a.RB_RG_Enlarge;
			float wasteTowerLeftBottomCornerPositionX = (a.ES_WasteTowerCenterX - halfWasteTowerSize) * conversionMultipier;
			float wasteTowerRightBottomCornerPositionX = (a.ES_WasteTowerCenterX + halfWasteTowerSize) * conversionMultipier;

			// There are four corners in order: left at the platform edge, left at the margin,
			// right at the margin, then right at the platform edge. Consumers relying on the
			// winding depend on this order.
			var wasteTowerSize = new List<LongPair>();
			wasteTowerSize.Add(new LongPair(wasteTowerLeftBottomCornerPositionX, PlatformSize.YSizeMM * conversionMultipier));
			wasteTowerSize.Add(new LongPair(wasteTowerLeftBottomCornerPositionX, (PlatformSize.YSizeMM + wasteTowerMarginFromLamp) * conversionMultipier));
			wasteTowerSize.Add(new LongPair(wasteTowerRightBottomCornerPositionX, (PlatformSize.YSizeMM + wasteTowerMarginFromLamp) * conversionMultipier));
			wasteTowerSize.Add(new LongPair(wasteTowerRightBottomCornerPositionX, PlatformSize.YSizeMM * conversionMultipier));

			return wasteTowerSize;
		}

		/// <summary>
		/// Returns printing settings for printer
		/// </summary>
		public override PrintSettings CreatePrintSettings() => new EndurealPrintSettings();

		/// <summary>
		/// Defines if waste tower is enabled for printer
		/// </summary>
		public override bool IsWasteTowerEnabled() => m_wasteTowerEnabled;

		/// <summary>
		/// Defines if printer supports layer preview
		/// </summary>
		public override bool SupportsLayerPreview() => true;

		/// <summary>
		/// Returns zcode type for printer
		/// </summary>
		public override Enums.ZCodeType ZCodeType => Enums.ZCodeType.ZCodeX2;

		public override bool IsEndureal => true;

		/// <summary>
		/// Return side border value for margin around the object.
		/// </summary>
		public override double? GetTowerWidthLimit() => 390f;

		/// <summary>
		/// Return height border value for margin around the object.
		/// </summary>
		public override double? GetTowerDepthLimit() => 290f;

		#endregion
		#region Constructors
		/// <summary>
		/// Creates new instance of <see cref="EndurealPrinter"/>
		/// </summary>
		public EndurealPrinter() : base()
		{
			m_guid = Guid.Empty;
			m_hardwareVersion = Enums.HardwareVersion.Endureal_V01;
			// Platform size in millimetres. Its Y size is the base line for the waste tower
			// outline.
			m_PlatformSize = new BuildPlatform { XSizeMM = 400, YSizeMM = 300, ZSizeMM = 300 };
			m_toolheadSettings = new EndurealProfileSource();
			// The waste tower is always reported as enabled for this model. CreatePrintJob still
			// checks the configuration flag separately.
			m_wasteTowerEnabled = true;
		}
		#endregion
	}
}
