/*
 * Collects vertices and edges by index and exposes segment and outline polygons. It applies map
 * settings, optionally forced, and can clear, export to a path, or fetch an item at an index
 * within an extent.
 */
using System.Collections.Generic;
using Geometry.Extents;
using NestingLayout;
using Nesting.Parts;
using NestingSvgData;

namespace PrinterControl
{
    public interface IPrinterController
    {
		List<Polygon2> GetSegments();
		List<Polygon2> GetOutlines();
		void AddVertex(double x, double y, int index);
		void AddEdge(double x, double y, int index);
		void ApplySettings(MapData map, bool force = false);
		void Clear();
		Extent2 CreateCursor();
		NestingItem GetLayerAt(int index, Extent2 extent);
		NestingSvg GetSegmentAt(int index, Extent2 extent);
		void Export(string path);
	}
}
