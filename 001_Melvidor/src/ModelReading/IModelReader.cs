/*
 * Reads from a file path or a stream, then exposes points grouped into layers.
 */
using System.Collections.Generic;
using System.IO;

namespace ModelReading
{
    public interface IModelReader
    {
		void Read(string filePath);
		void ReadFromStream(Stream stream);
		List<List<Melvidor.Data.Point3>> GetLayers();
	}
}
