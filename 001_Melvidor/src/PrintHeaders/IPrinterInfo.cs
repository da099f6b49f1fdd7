/*
 * Read-write print header fields: version strings, printer name, temperatures, command count,
 * print time, nozzle diameter, hardware model and bounding box. The contract does not fix their
 * units.
 */
namespace PrintHeaders
{
    public interface IPrinterInfo
    {
		string ZCodexVersion { get; set; }
		string SoftwareVersion { get; set; }
		string MinFirmwareVersion { get; set; }
		string PrinterName { get; set; }
		int HeatbedTemperature { get; set; }
		int ChamberTemperature { get; set; }
		int CommandCount { get; set; }
		int PrintTime { get; set; }
		float NozzleDiameter { get; set; }
		Melvidor.Printers.Enums.HardwareVersion PrinterModelEnumId { get; set; }
		Melvidor.ZCode.Implementation.ZCodex.PrintBoundingBox PrintBoundingBox { get; set; }
	}
}
