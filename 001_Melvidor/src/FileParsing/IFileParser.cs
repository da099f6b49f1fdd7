/*
 * Turns a drawing sheet into mask data, then mask data into polygon shapes.
 */
using System.Collections.Generic;
using Masking;
using Polygons;
using SheetDrawing;

namespace FileParsing
{
    public interface IFileParser
    {
		MaskData ParseResinFile(DrawingSheet sheet);
		List<PolygonShape> ExtractBitmaps(MaskData mask);
	}
}
