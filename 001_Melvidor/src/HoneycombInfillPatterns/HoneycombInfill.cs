/*
 * Builds honeycomb infill from pairs of mirrored zigzag strands. Each layer starts from a
 * four-point unit and repeats it along one axis into a long strand. It then copies the strand pair
 * across the other axis at a fixed pitch and passes the whole set to ProcessPaths. Even layers run
 * the strands along Y and step them in X, and odd layers swap the axes. Every size comes from
 * LineSpacing and SpanX, set once in the constructor from the session.
 */
using System;
using System.Linq;
using PolygonPaths;
using PolygonSets;
using LongGeometry;
using Infill.Base;
using App.Slicing.Session;

namespace HoneycombInfillPatterns
{
	class HoneycombInfill : InfillPatternBase
	{
		public HoneycombInfill(ISlicingSession session)
		{
			// The rotation setting is converted from degrees to radians before its sine and cosine
			// are taken.
			SinRotation = Math.Sin(session.Configuration.IV_InfillRotate * 3.141592653589793 / 180d);
			CosRotation = Math.Cos(session.Configuration.IV_InfillRotate * 3.141592653589793 / 180d);
			// Each span is twice the build platform size, scaled by 1e+07.
			SpanX = session.Printer.BuildPlatform().X * 1e+07 * 2d;
			SpanY = session.Printer.BuildPlatform().Y * 1e+07 * 2d;
			LineSpacing = 1e+07f *
			session.Configuration.IV_InfillIncrement;
		}
		public override PolygonSet CreateEvenPaths()
		{
			// With L = LineSpacing and w = L/3, for L = 30 line1 runs (0,0), (10,10), (10,40),
			// (0,50), and line2 mirrors it about x = 25.
			double w = LineSpacing/3d;
			Polygon2 line1 = new Polygon2(), line2 = new Polygon2();
			line1.Add(new LongPair(0, 0));
			line1.Add(new LongPair(w, w));
			line1.Add(new LongPair(w, LineSpacing + w));
			line1.Add(new LongPair(0f, LineSpacing + 2 * w));
			line2.Add(new LongPair(LineSpacing + 2 * w, 0));
			line2.Add(new LongPair(LineSpacing + w, w));
			line2.Add(new LongPair(LineSpacing + w, LineSpacing + w));
			line2.Add(new LongPair(LineSpacing + 2 * w, LineSpacing + 2 * w));
			PolygonSet total = new PolygonSet();
			// Each appended point copies the one four places back, raised by the period 2w + 2L
			// (80 in the example), so the strand grows one vertex per pass.
			for (int i = 4; i < (SpanX / (LineSpacing / 1.55)); i += 1)
			{
				line1.Add(new LongPair(line1[i - 4].First, line1[i - 4].Second + 2 * w + 2 * LineSpacing));
				line2.Add(new LongPair(line2[i - 4].First, line2[i - 4].Second + 2 * w + 2 * LineSpacing));
			}
			for (int i = 0; i < (SpanX / (LineSpacing * 2.66)); i += 1)
			{
				Polygon2 linea1 = new Polygon2(), linea2 = new Polygon2();
				for (int j = 0; j < line1.Count; j++)
				{
					// Strand pair i is shifted right by i periods of 2w + 2L, so neighbouring
					// pairs touch at their outer vertices.
					linea1.Add(new LongPair(line1[j].First + (2 * w + 2 * LineSpacing) * i, line1[j].Second));
					linea2.Add(new LongPair(line2[j].First + (2 * w + 2 * LineSpacing) * i, line2[j].Second));
				}
				total.Add(linea1); total.Add(linea2);
			}
			return ProcessPaths(total);
		}
		public override PolygonSet CreateOddPaths()
		{
			double w = LineSpacing/3;
			Polygon2 line1 = new Polygon2(), line2 = new Polygon2();
			line1.Add(new LongPair(0, 0));
			line1.Add(new LongPair(w, w));
			line1.Add(new LongPair(LineSpacing + w, w));
			line1.Add(new LongPair(2 * w + LineSpacing, 0));
			line2.Add(new LongPair(0, 2 * w + LineSpacing));
			line2.Add(new LongPair(w, LineSpacing + w));
			line2.Add(new LongPair(LineSpacing + w, LineSpacing + w));
			line2.Add(new LongPair(LineSpacing + 2 * w, LineSpacing + 2 * w));
			PolygonSet total = new PolygonSet();
			// Same unit and repetition as the even layer, but extended along X, with the pairs
			// then stacked in Y.
			for (int i = 4; i < (SpanX / (LineSpacing / 1.6)); i += 1)
			{
				line1.Add(new LongPair(line1[i - 4].First + 2 * w + 2 * LineSpacing, line1[i - 4].Second)); 
				line2.Add(new LongPair(line2[i - 4].First + 2 * w + 2 * LineSpacing, line2[i - 4].Second));
			}
			for (int i = 0; i < (SpanX / (LineSpacing * 2.36)); i += 1)
			{
				Polygon2 linea1 = new Polygon2(), linea2 = new Polygon2();
				for (int j = 0; j < line1.Count; j++)
				{
					linea1.Add(new LongPair(line1[j].First, line1[j].Second + (2 * w + 2 * LineSpacing) * i)); 
					linea2.Add(new LongPair(line2[j].First, line2[j].Second + (2 * w + 2 * LineSpacing) * i)); 
				}
				total.Add(linea1); total.Add(linea2);
			}
			return ProcessPaths(total);
		}
	}
}
