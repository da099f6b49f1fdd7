/*
 * Rasterizes one sliced layer into a display-sized grayscale buffer and packages the result as an
 * image block. Contour points are scaled to pixels, mirrored and optionally rotated, collected in
 * a polygon, and filled white by scan conversion into the shared pixel iterator. Nonzero X/Y
 * corrections then shrink the image with a minimum filter or grow it with a maximum filter. With
 * anti-aliasing off, each pixel is forced to 0 or 255, and the result is either encoded as one
 * image or handed to the splitter. The iterator is cleared before each fill and the polygon reset
 * after it, so both carry state from call to call.
 */
using LongGeometry;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using LegacyClipping;
using LzCompression;
using Melvidor.Configuration;

namespace Melvidor.Utilities
{
    public static class PreviewRenderer
    {
        /// <summary>
        /// A layer with only model contours gives an ImageBlockV1 built from one full raster. Model
        /// plus support gives an ImageBlockV2 holding the full raster and a raster without model
        /// contours. Support with no model gives an ImageBlockV3 built from the raster without
        /// model contours.
        /// </summary>
        public static ImageBlock CreateLayerBitmaps(Layer layer, ResinConfiguration resinConfiguration, Printer resinPrinter, ArrayPool<Edge> arrayPool, IPixelIterator pixelIterator, IPixelSetter pixelSetter, Func<byte[], int, byte[][]> splitter)
        {
            if (layer.Contours.Any(x => x.GetContourType() == ContourType.Support || x.GetContourType() == ContourType.SupportBase))
            {
                if (layer.Contours.Any(x => x.GetContourType() == ContourType.Model))
                {
                    var all = genBitmapsAry(layer, false, resinConfiguration, resinPrinter, arrayPool, pixelIterator, pixelSetter, splitter);
                    var upper = genBitmapsAry(layer, true, resinConfiguration, resinPrinter, arrayPool, pixelIterator, pixelSetter, splitter);
                    return new ImageBlockV2(all, upper);
                }
                return new ImageBlockV3(genBitmapsAry(layer, true, resinConfiguration, resinPrinter, arrayPool, pixelIterator, pixelSetter, splitter));
            }
            return new ImageBlockV1(genBitmapsAry(layer, false, resinConfiguration, resinPrinter, arrayPool, pixelIterator, pixelSetter, splitter));
        }


        /// <summary>
        /// When upper is true, Model contours are skipped and all other contour types are drawn.
        /// </summary>
        private static byte[][] genBitmapsAry(
            Layer layer,
            bool upper,
            ResinConfiguration resinConfiguration,
            Printer resinPrinter,
            ArrayPool<Edge> arrayPool,
            IPixelIterator pixelIterator,
            IPixelSetter pixelSetter,
            Func<byte[], int, byte[][]> splitter
            )
        {
            // Pixels per model unit, with coordinates stored 1e7 times larger: a 1000 px wide
            // display over a bed 100 wide gives 10. A stored X of 5e8 then scales to 50 px, which
            // the mirroring below turns into pixel 950.
            double ratioX = resinPrinter.GetDisplay().Width / resinPrinter.GetDisplay().BedSizeX / 1e7;
            double ratioY = resinPrinter.GetDisplay().Height / resinPrinter.GetDisplay().BedSizeY / 1e7;
            var polygon = new Polygon(arrayPool);

            // The first point of each path starts a new ring via Project and the rest extend it,
            // so every path becomes its own ring. An empty path would throw at index 0.
            void AddPoints(List<LongPair> currentLayer, Func<LongPair, double> coordinate1, Func<LongPair, double> coordinate2)
            {
                polygon.Project(coordinate1(currentLayer[0]), coordinate2(currentLayer[0]));
                for (int j = 1; j < currentLayer.Count; j++)
                {
                    polygon.Add(coordinate1(currentLayer[j]), coordinate2(currentLayer[j]));
                }
            }

            // On rotated displays the pixel column comes from the mirrored Y coordinate and the
            // row from X. Otherwise both axes are mirrored against the display size.
            if (resinPrinter.GetDisplay().IsRotated)
            {
                foreach (var contour in layer.Contours)
                {
                    if (!upper || contour.GetContourType() != ContourType.Model)
                    {
                        foreach (List<LongPair> currentLayer in contour)
                        {
                            AddPoints(currentLayer, x => resinPrinter.GetDisplay().Width - x.Y * ratioX, x => x.X * ratioY);
                        }
                    }
                }
            }
            else
            {
                foreach (var contour in layer.Contours)
                {
                    if (!upper || contour.GetContourType() != ContourType.Model)
                    {
                        foreach (List<LongPair> currentLayer in contour)
                        {
                            AddPoints(currentLayer, x => resinPrinter.GetDisplay().Width - x.X * ratioX, x => resinPrinter.GetDisplay().Height - x.Y * ratioY);
                        }
                    }
                }
            }

            // Clearing happens even when there are no contours, so an empty layer yields a blank
            // image rather than the previous layer's pixels.
            pixelIterator.Clear();

            if (layer.Contours.Any())
            {
                var translator = new MoveTo();
                var rasterization = new ScanConversion();
                rasterization.Fill(pixelIterator, polygon, translator, PixelColor.White);
                polygon.Reset();
            }

            var array = pixelIterator.GetPixels();
            var stride = pixelIterator.GetStride();

            // On a rotated display the axes are swapped, so each correction is applied along the
            // axis it maps to.
            var xCorr = resinPrinter.GetDisplay().IsRotated
                ? resinConfiguration.YCorrection
                : resinConfiguration.XCorrection;
            var yCorr = resinPrinter.GetDisplay().IsRotated
                ? resinConfiguration.XCorrection
                : resinConfiguration.YCorrection;

            // Negative values shrink white areas by that many pixels via Factor1, and positive
            // values grow them via Factor2. With mixed signs the positive axis is grown first, and
            // the shrink pass then reads that output into a fresh buffer. For example, X 2 and Y
            // -1 runs Factor2(2, 0) and then Factor1(0, 1).
            if (xCorr != 0 || yCorr != 0)
            {
                // Factor1 writes only interior pixels, so the border band it skips stays 0 in this
                // new buffer.
                var data = new byte[array.Length];
                if (xCorr <= 0 && yCorr <= 0)
                {
                    data = Factor1(Math.Abs(xCorr), Math.Abs(yCorr), data, resinPrinter, array, stride);
                }
                if (xCorr >= 0 && yCorr >= 0)
                {
                    data = Factor2(Math.Abs(xCorr), Math.Abs(yCorr), data, resinPrinter, array, stride);
                }
                if (xCorr > 0 && yCorr < 0 || xCorr < 0 && yCorr > 0)
                {
                    if (xCorr < yCorr)
                    {
                        data = Factor2(0, Math.Abs(yCorr), data, resinPrinter, array, stride);
                        data = Factor1(Math.Abs(xCorr), 0, new byte[array.Length], resinPrinter, data, stride);
                    }
                    else
                    {
                        data = Factor2(Math.Abs(xCorr), 0, data, resinPrinter, array, stride);
                        data = Factor1(0, Math.Abs(yCorr), new byte[array.Length], resinPrinter, data, stride);
                    }
                }
                pixelIterator.SetPixels(data);
                array = data;
            }

            // Without anti-aliasing every pixel is thresholded at 128, so 127 becomes 0 and 128
            // becomes 255.
            if(!resinConfiguration.AntiAliasing)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = array[i] < 128 ? (byte)0 : (byte)255; 
                }
            }

            // The splitter receives the level count (AntiAliasingLevel or 1), and
            // ResinCreator.Save later reads that many images from each block.
            if (splitter == null)
                return new[] { pixelSetter.Encode(array, resinPrinter.GetDisplay().Width, resinPrinter.GetDisplay().Height) };

            return splitter(array, resinConfiguration.AntiAliasing ? resinConfiguration.AntiAliasingLevel : 1);
        }

        /// <summary>
        /// Takes the minimum over a cross-shaped neighbourhood: x pixels left and right and y rows
        /// up and down, one row being stride bytes. The loops stop x and y short of each edge, so
        /// no neighbour index leaves the image. With x 1 and y 0, a white pixel beside a black one
        /// turns black, which trims one pixel from each side of a shape.
        /// </summary>
        static private byte[] Factor1(int x, int y, byte[] result, Printer resinPrinter,
            byte[] sourceArray, int stride)
        {
            for (int i = x; i < resinPrinter.GetDisplay().Width - x; i++)
            {
                for (int j = y; j < resinPrinter.GetDisplay().Height - y; j++)
                {
                    var position = i + (j * stride);
                    var min = sourceArray[position];
                    for (int k = 1; k <= x; k++)
                    {
                        min = Math.Min(min, sourceArray[position + k]);
                        min = Math.Min(min, sourceArray[position - k]);
                    }
                    for (int k = 1; k <= y; k++)
                    {
                        min = Math.Min(min, sourceArray[position + (k * stride)]);
                        min = Math.Min(min, sourceArray[position - (k * stride)]);
                    }
                    result[position] = min;
                }
            }
            return result;
        }

        /// <summary>
        /// Takes the maximum over the same cross-shaped neighbourhood, in two passes that both
        /// write into result.
        /// </summary>
        static private byte[] Factor2(int x, int y, byte[] result, Printer resinPrinter, byte[] sourceArray,
            int stride)
        {
            for (int i = 0; i < resinPrinter.GetDisplay().Width; i++)
            {
                // The jumps at i == x and j == y make this pass visit only columns outside
                // x..Width-x-2 and rows outside y..Height-y-2. It reads neighbours only where the
                // index checks allow.
                if (i == x)
                {
                    i = resinPrinter.GetDisplay().Width - x - 1;
                }
                for (int j = 0; j < resinPrinter.GetDisplay().Height; j++)
                {
                    if (j == y)
                    {
                        j = resinPrinter.GetDisplay().Height - y - 1;
                    }
                    var position = i + (j * stride);
                    var max = sourceArray[position];
                    for (int k = 1; k <= x; k++)
                    {
                        if (position + k <= resinPrinter.GetDisplay().Width)
                        {
                            max = Math.Max(max, sourceArray[position + k]);
                        }
                        if (position - k >= 0)
                        {
                            max = Math.Max(max, sourceArray[position - k]);
                        }
                    }
                    for (int k = 1; k <= y; k++)
                    {
                        if (position + (k * stride) <= resinPrinter.GetDisplay().Height)
                        {
                            max = Math.Max(max, sourceArray[position + (k * stride)]);
                        }
                        if (position - (k * stride) >= 0)
                        {
                            max = Math.Max(max, sourceArray[position - (k * stride)]);
                        }
                    }
                    result[position] = max;
                }
            }

            // This pass covers the interior the way Factor1 does, without checks, and overwrites
            // any pixel the first pass also wrote.
            for (int i = x; i < resinPrinter.GetDisplay().Width - x; i++)
            {
                for (int j = y; j < resinPrinter.GetDisplay().Height - y; j++)
                {
                    var position = i + (j * stride);
                    var max = sourceArray[position];
                    for (int k = 1; k <= x; k++)
                    {
                        max = Math.Max(max, sourceArray[position + k]);
                        max = Math.Max(max, sourceArray[position - k]);
                    }
                    for (int k = 1; k <= y; k++)
                    {
                        max = Math.Max(max, sourceArray[position + (k * stride)]);
                        max = Math.Max(max, sourceArray[position - (k * stride)]);
                    }
                    result[position] = max;
                }
            }
            return result;
        }

     
    }
}
