/*
 * Turns a drawing sheet's item list into a boolean mask, then traces that mask into named polygon
 * shapes. ParseResinFile reads the items four at a time, one group per cell in row-major order,
 * and then sets a one-cell frame around the grid to true. ExtractBitmaps passes the grid to
 * ContourTracer, which fills an ArrayList with one list of contours per shape. Each shape's first
 * contour becomes its point list, and any later contours go into its polygon list.
 */
using System.Collections;
using System.Linq;
using System.Numerics;
using System;
using System.Collections.Generic;
using Polygons;
using Masking;
using eEK1E7WWpba0wPMHc1X;
using kAmAcFRi68pFuFbNTpr;
using SheetDrawing;
namespace TileOutlines
{
    public class OutlineBuilder : IFileParser
    {
        public MaskData ParseResinFile(DrawingSheet a)
        {
            // The extra two columns and rows hold the frame, so sheet cell (x, y) is stored at (x
            // + 1, y + 1).
            bool[,] b = new bool[a.Width + 2, a.Height + 2];
            int c = 0;
            int d = 0;
            for (int e = 0; e < a.GetItems().Count; e += 4)
            {
                // The cell is set only when the four values sum to at least 1020; for example,
                // 255, 255, 255, 255 sets it, while 255, 255, 255, 254 gives 1019 and leaves it
                // false.
                b[d + 1, c + 1] = System.Convert.ToInt32(a.GetItems()[e]) + System.Convert.ToInt32(a.GetItems()[e + 1]) + System.Convert.ToInt32(a.GetItems()[e + 2]) + System.Convert.ToInt32(a.GetItems()[e + 3]) >= 255 * 4;
                d++;
                // d is the column and c is the row, and the column wraps to the next row after
                // Width groups.
                if (d >= a.Width)
                {
                    d = 0;
                    c++;
                }
            }
            // The top and bottom rows are filled in full, so the side loop skips the corners.
            for (int f = 0; f < b.GetLength(0); f++)
            {
                b[f, 0] = true;
                b[f, b.GetLength(1) - 1] = true;
            }
            for (int g = 1; g < b.GetLength(1) - 1; g++)
            {
                b[0, g] = true;
                b[b.GetLength(0) - 1, g] = true;
            }
            MaskData h = new MaskData();
            h.SetCells(b);
            h.SetName(a.GetTitle());
            return h;
        }
        public List<PolygonShape> ExtractBitmaps(MaskData a)
        {
            ContourTracer q = new ContourTracer();
            ArrayList b = new ArrayList();
            bool[,] c = a.GetCells();
            q.Trace(c, b);
            var d = new List<PolygonShape>();
            for (int e = 0; e < b.Count; e++)
            {
                var f = new PolygonShape();
                f.SetName(a.GetName());
                var g = (ArrayList)b[e];
                List<Vector2> h = null;
                List<Vector2> i = null;
                for (int j = 0; j < g.Count; j++)
                {
                    List<Vector2> current;
                    if (j == 0)
                    {
                        h = new List<Vector2>();
                        current = h;
                    }
                    else
                    {
                        i = new List<Vector2>();
                        current = i;
                    }
                    var k = (ContourTracer.ContourSegment[])g[j];
                    for (int m = 0; m < k.Length; m++)
                    {
                        if (k[m].Kind == ContourTracer.SegmentKind.Curve)
                        {
                            // SkipWhile drops only the leading points that equal the last stored
                            // one, so a curve starting where the previous segment ended adds no
                            // duplicate vertex.
                            var n = k[m].GetPoints().Select(p => new Vector2((float)p.X, (float)p.UZRJCbwiJK)).SkipWhile(p => p == current.LastOrDefault());
                            current.AddRange(n);
                        }
                        else
                        {
                            var p = new Vector2((float)k[m].Start.X * 1, (float)k[m].Start.UZRJCbwiJK * 1);
                            if (current.LastOrDefault() != p)
                            {
                                current.Add(p);
                            }

                            // The end point is always added, so lines that join share one vertex.
                            current.Add(new Vector2((float)k[m].End.X * 1, (float)k[m].End.UZRJCbwiJK * 1));
                        }
                    }
                    if (j > 0)
                    {
                        f.GetPolygons().Add(i);
                    }
                    f.SetPoints(h);
                }
                d.Add(f);
            }
            return d;
        }
    }
}
