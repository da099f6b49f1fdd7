using System.Collections.Generic;
using Operations;
using LayerSerialization;
using Printing.Models;
using ModelDisplay;

namespace ResinExport
{
    public interface IResinExporter
	{
		/// <summary>
		/// True where the file holds the exporter's own run-length images: the layers are then
		/// rendered through SplitBytes rather than as PNG.
		/// </summary>
		bool IsSaving();
		/// <summary>
		/// Splits data into arrays of chunkSize bytes.
		/// </summary>
		byte[][] SplitBytes(byte[] data, int chunkSize);
		/// <summary>
		/// The result reports whether the save worked.
		/// </summary>
		bool Save(string path, List<Operation> resinLayersBitmaps, LayerRecord[] resinLayers, Melvidor.Configuration.ResinConfiguration resinConfiguration, PrinterBase printer, ModelDisplayInfo modelDisplayInfo);
	}
}
