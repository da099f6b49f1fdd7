/*
 * Describes one fixed printer model to the rest of the program through PrinterBase overrides. Most
 * members return constants, or string-table entries fetched by message number on every call. The
 * constructor builds the dimensions, string table, profile version rule and resin flags once, and
 * their accessors hand back those same instances. CurrentSettings and CreateSettingsGenerator
 * build a new object on each call instead. Id is resolved lazily on first read.
 */
using System;
using PrintLayout;
using DefaultStrings;
using Devices.Controls;
using FirmwareVersions;
using PrinterState;
using Localization;
using PrinterModes;
using PrinterSettingsContexts;
using Printing.Models;
using PrintingProfileRules;
using SettingGeneration;
using PrinterVariants;
using Melvidor.Configuration;
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.M300Plus;

namespace M300PlusPrinters
{
	public class M300PlusPrinter : PrinterBase
	{
		private Guid id;

		private readonly HardwareVersion hardwareVersion;

		private readonly PrintDimensions printerKind;

		private readonly StringTable encoder;

		private readonly ProfileVersionTracker firmware;

		private readonly PrinterFlags resinOptions;

		private readonly bool isLegacy;

		public M300PlusPrinter()
		{
			this.id = Guid.Empty;
			this.hardwareVersion = HardwareVersion.M300Plus_V01;
			this.printerKind = new PrintDimensions
			{
				Left = 1000,
				Top = 1000,
				Right = 1000,
				Bottom = 0,
				Margin = 1000
			};
			this.encoder = new DefaultStringTable();
			this.firmware = new PrintingProfileVersionRule();
			this.resinOptions = new PrinterFlags
			{
				IsEnabled = true,
				IsVisible = true,
				IsLocked = false
			};
			this.isLegacy = true;
		}

		public override Guid Id
		{
			get
			{
				// Guid.Empty marks the id as not yet resolved. The constructor sets it to Empty,
				// so the first read parses the string-table entry and later reads reuse the stored
				// value.
				if (this.id == Guid.Empty)
				{
					this.id = new Guid(StringResources.StringTable.GetMessage(41402));
				}
				return this.id;
			}
		}

		public override string FormatVolume()
		{
			// The format receives two fixed 300 values and the platform height, and with
			// BuildPlatform's Z of 300.0 all three arguments are 300.
			return string.Format(StringResources.StringTable.GetMessage(41478), 300f, 300f, this.BuildPlatform().Z);
		}

		public override HardwareVersion HardwareVersion
		{
			get
			{
				return this.hardwareVersion;
			}
		}

		/// <summary>
		/// A new PlatformSize is built on every call, so changing a returned value does not alter
		/// later results. CustomPrinterStore writes these values as invariant-culture strings,
		/// giving "310", "310" and "300".
		/// </summary>
		public override PlatformSize BuildPlatform()
		{
			return new PlatformSize
			{
				X = 310.0,
				Y = 310.0,
				Z = 300.0
			};
		}

		public override PrintDimensions PrinterKind()
		{
			return this.printerKind;
		}

		public override string Model
		{
			get
			{
				return StringResources.StringTable.GetMessage(41504);
			}
		}

		public override PrinterModel GetPrinterModel()
		{
			return PrinterModel.M300Plus;
		}

		public override string ModelName()
		{
			return StringResources.StringTable.GetMessage(41526);
		}

		public override string ImageUrl
		{
			get
			{
				return StringResources.StringTable.GetMessage(41568);
			}
		}

		public override string GetThumbnailUrl()
		{
			return StringResources.StringTable.GetMessage(41720);
		}

		public override string BigImageUrl
		{
			get
			{
				return StringResources.StringTable.GetMessage(41872);
			}
		}

		public override StringTable Encoder()
		{
			return this.encoder;
		}

		public override PrintSettings CurrentSettings()
		{
			return new M300PlusPrintingSettings();
		}

		/// <summary>
		/// Mode and Variant both return the zero value of their enum rather than a named member.
		/// </summary>
		public override ProfileKind Mode()
		{
			return default(ProfileKind);
		}

		public override ChamberMode Variant()
		{
			return default(ChamberMode);
		}

		public override ProfileVersionTracker GetFirmware()
		{
			return this.firmware;
		}

		public override ZCodeType ZCodeType
		{
			get
			{
				return ZCodeType.ZCodeX2;
			}
		}

		public override SettingsGenerator CreateSettingsGenerator(IDeviceControls deviceControls, Melvidor.Configuration.Configuration configuration)
		{
			return new PrinterSettingsContext(deviceControls, configuration);
		}

		public override PrinterFlags ResinOptions()
		{
			return this.resinOptions;
		}

		public override bool IsLegacy()
		{
			return this.isLegacy;
		}

		public override bool SupportsFeature()
		{
			return true;
		}

		public override double Resolution()
		{
			// With Z at 300.0 the result is 302.0199999809265137, slightly below 302.02.
			return this.BuildPlatform().Z + 2.0199999809265137;
		}
	}
}
