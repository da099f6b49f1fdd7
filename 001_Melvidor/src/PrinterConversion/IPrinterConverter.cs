/*
 * Converts a list of polygon shapes into one MapData result.
 */
using System.Collections.Generic;
using Polygons;
using Maps;

namespace PrinterConversion
{
    public interface IPrinterConverter
    {
		MapData Convert(List<PolygonShape> shapes);
	}
}
