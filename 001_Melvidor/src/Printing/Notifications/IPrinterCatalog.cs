/*
 * Contract exposing the printer, firmware, material, profile, model, nozzle and layer names as
 * string collections, plus the supported resin file formats.
 */
using System.Collections.Generic;
using Melvidor.Printers.Enums;

namespace Printing.Notifications;

public interface IPrinterCatalog
{
	ICollection<string> GetSupportedPrinterNames();

	ICollection<string> GetFirmwareNames();

	ICollection<string> GetMaterialNames();

	ICollection<string> GetProfileNames();

	ICollection<string> GetModelNames();

	ICollection<string> GetNozzleNames();

	ICollection<string> GetLayerNames();

	ICollection<ResinFileFormat> GetResinFileFormats();
}
