/*
 * Extracts a list of strings from a profile and records a printer IP.
 */
namespace SliceExport
{
    public interface ISliceExporter
    {
		System.Collections.Generic.List<string> ExtractSlices(PrinterCatalog.ProfileSourceBase profile);
		void AddRecent(string printerIp);
	}
}
