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
		/// Call before Save to check whether a save is already in progress.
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
