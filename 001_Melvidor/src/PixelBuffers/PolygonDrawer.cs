namespace PixelBuffers
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using PixelValues;

    /// <summary>
    /// Collects a layer's outlines in pixel coordinates as closed rings of edges (MoveTo starts a
    /// ring, LineTo extends it, and each ring closes back to its start); PolygonFiller fills them.
    /// </summary>
    public class PolygonDrawer
    {
        private readonly ArrayPool<PixelValue> pool;

        private readonly List<(double X0, double Y0, double X1, double Y1)> edges = new List<(double, double, double, double)>();

        private double startX, startY, lastX, lastY;

        private bool open;

        public PolygonDrawer(ArrayPool<PixelValue> pool)
        {
            this.pool = pool;
        }

        /// <summary>
        /// The number of edges drawn since the last Reset.
        /// </summary>
        public int EdgeCount => edges.Count + (open && (lastX != startX || lastY != startY) ? 1 : 0);

        public void MoveTo(double x, double y)
        {
            CloseRing();
            startX = lastX = x;
            startY = lastY = y;
            open = true;
        }

        public void LineTo(double x, double y)
        {
            AddEdge(lastX, lastY, x, y);
            lastX = x;
            lastY = y;
        }

        public void Reset()
        {
            edges.Clear();
            open = false;
        }

        internal List<(double X0, double Y0, double X1, double Y1)> GetEdges()
        {
            CloseRing();
            return edges;
        }

        internal ArrayPool<PixelValue> Pool => pool;

        private void CloseRing()
        {
            if (open)
            {
                AddEdge(lastX, lastY, startX, startY);
                lastX = startX;
                lastY = startY;
            }
            open = false;
        }

        private void AddEdge(double x0, double y0, double x1, double y1)
        {
            // Horizontal edges cross no sample row.
            if (y0 != y1)
            {
                edges.Add((x0, y0, x1, y1));
            }
        }
    }

    /// <summary>
    /// How PolygonFiller samples a pixel: the number of sample rows per pixel row, and the fill
    /// rule (non-zero winding, or even-odd).
    /// </summary>
    public class FillOptions
    {
        public int SampleRows { get; set; } = 4;

        public bool EvenOdd { get; set; }
    }

    /// <summary>
    /// Scanline fill of a PolygonDrawer's rings into a PixelCanvas. Each pixel row is sampled on
    /// SampleRows rows; on each, the spans inside the outline add their exact horizontal cover, so a
    /// pixel's alpha is the part of it the outline covers. Fully covered runs are drawn as spans,
    /// edge pixels one by one with their alpha.
    /// </summary>
    public class PolygonFiller
    {
        public void Fill(PixelCanvas canvas, PolygonDrawer drawer, FillOptions options, byte color, bool checkerboard)
        {
            var edges = drawer.GetEdges();
            if (edges.Count == 0)
            {
                return;
            }
            // The layer canvas is 8-bit, one byte per pixel, so a row is as wide as its stride.
            int width = canvas.GetStride();
            int height = canvas.GetPixels().Length / canvas.GetStride();
            double minY = double.MaxValue, maxY = double.MinValue;
            foreach (var e in edges)
            {
                minY = Math.Min(minY, Math.Min(e.Y0, e.Y1));
                maxY = Math.Max(maxY, Math.Max(e.Y0, e.Y1));
            }
            int samples = Math.Max(1, options.SampleRows);
            float[] cover = new float[width + 1];
            byte[] alphas = new byte[width];
            PixelValue[] crossings = drawer.Pool.Rent(edges.Count);
            try
            {
                for (int y = Math.Max(0, (int)Math.Floor(minY)); y < Math.Min(height, (int)Math.Ceiling(maxY)); y++)
                {
                    Array.Clear(cover, 0, cover.Length);
                    for (int s = 0; s < samples; s++)
                    {
                        double sy = y + (s + 0.5) / samples;
                        int count = 0;
                        foreach (var e in edges)
                        {
                            // Half-open in Y, so a vertex shared by two edges is counted once.
                            if ((sy >= e.Y0 && sy < e.Y1) || (sy >= e.Y1 && sy < e.Y0))
                            {
                                crossings[count].X = e.X0 + (sy - e.Y0) * (e.X1 - e.X0) / (e.Y1 - e.Y0);
                                crossings[count].Winding = e.Y1 > e.Y0 ? 1 : -1;
                                count++;
                            }
                        }
                        Array.Sort(crossings, 0, count, Comparer<PixelValue>.Create((a, b) => a.X.CompareTo(b.X)));
                        int winding = 0;
                        for (int i = 0; i < count - 1; i++)
                        {
                            winding += options.EvenOdd ? 1 : crossings[i].Winding;
                            bool inside = options.EvenOdd ? winding % 2 != 0 : winding != 0;
                            if (inside)
                            {
                                AddSpan(cover, width, crossings[i].X, crossings[i + 1].X, 1f / samples);
                            }
                        }
                    }
                    DrawRow(canvas, y, width, cover, alphas, color, checkerboard);
                }
            }
            finally
            {
                drawer.Pool.Return(crossings);
            }
        }

        private static void AddSpan(float[] cover, int width, double x0, double x1, float weight)
        {
            x0 = Math.Max(0, x0);
            x1 = Math.Min(width, x1);
            if (x1 <= x0)
            {
                return;
            }
            int first = (int)x0;
            int last = (int)x1;
            if (first == last)
            {
                cover[first] += (float)(x1 - x0) * weight;
                return;
            }
            cover[first] += (float)(first + 1 - x0) * weight;
            for (int x = first + 1; x < last; x++)
            {
                cover[x] += weight;
            }
            cover[last] += (float)(x1 - last) * weight;
        }

        private static void DrawRow(PixelCanvas canvas, int y, int width, float[] cover, byte[] alphas, byte color, bool checkerboard)
        {
            int x = 0;
            while (x < width)
            {
                byte alpha = (byte)Math.Round(Math.Min(1f, cover[x]) * 255);
                if (alpha == 0)
                {
                    x++;
                    continue;
                }
                int start = x;
                if (alpha == 255)
                {
                    // The first pixel rounds to 255 even a little below full cover: the span holds
                    // it, as an empty span would draw nothing and leave x where it is.
                    while (x < width && (x == start || cover[x] >= 1f - 1e-6f))
                    {
                        x++;
                    }
                    canvas.DrawSpan(start, y, x - start, color, 255, checkerboard);
                    continue;
                }
                alphas[x] = alpha;
                canvas.DrawAlphaColumn(x, y, 1, color, alphas, x, checkerboard);
                x++;
            }
        }
    }
}
