/*
 * Answers catalog queries with fixed lists of lowercase format names and builds a new list on
 * every call, so callers can change the result freely. The profile, layer and resin format queries
 * always return empty lists. "zpsf" appears in the supported, material and nozzle lists but not in
 * the firmware list.
 */
using System.Collections.Generic;
using Printing.Notifications;
using Melvidor.Printers.Enums;

namespace Formats
{
	public class FormatCatalog : IPrinterCatalog
	{
		ICollection<string> IPrinterCatalog.GetSupportedPrinterNames()
		{
			List<string> items = new List<string>
			{
				"stl",
				"obj",
				"zvds",
				"zsfw",
				"zmsf",
				"zpsf",
				"zpwf"
			};
			return items;
		}

		ICollection<string> IPrinterCatalog.GetFirmwareNames()
		{
			List<string> items = new List<string>
			{
				"stl",
				"obj",
				"zvds",
				"zsfw",
				"zmsf"
			};
			return items;
		}

		ICollection<string> IPrinterCatalog.GetMaterialNames()
		{
			return new List<string>
			{
				"zpsf"
			};
		}

		ICollection<string> IPrinterCatalog.GetProfileNames()
		{
			return new List<string>();
		}

		ICollection<string> IPrinterCatalog.GetModelNames()
		{
			return new List<string>
			{
				"zpwf"
			};
		}

		ICollection<string> IPrinterCatalog.GetNozzleNames()
		{
			List<string> items = new List<string>
			{
				"zpsf",
				"stl",
				"obj",
				"zvds",
				"zsfw",
				"zmsf"
			};
			return items;
		}

		ICollection<string> IPrinterCatalog.GetLayerNames()
		{
			return new List<string>();
		}

		ICollection<ResinFileFormat> IPrinterCatalog.GetResinFileFormats()
		{
			return new List<ResinFileFormat>();
		}
	}
}
