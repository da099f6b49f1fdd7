/*
 * Turns one layer's contours into exposure images and wraps them in an operation type matching the
 * contour kinds present. RenderLayer picks the case and calls RenderImages once or twice.
 * RenderImages traces contours into scaled polygon paths, fills them onto the shared canvas,
 * applies X and Y correction with Erode and Dilate, optionally thresholds, fills cutouts, then
 * hands the pixels to the byte transform or the image splitter. Because the canvas is shared, each
 * render clears it first, and the two renders of a mixed layer run one after the other.
 */
using Layers;
using Melvidor.Configuration;
using System;
using System.Buffers;
using System.Linq;
using ByteTransforms;
using PixelValues;
using PolygonPaths;
using PixelBuffers;
using Operations;
using LayerSerialization;
using Printing.Models;
using PairCommands;
using BufferCommands;
using ByteCommands;

namespace SliceRendering {
    public static class LayerRenderer {
        public static Operation RenderLayer(LayerRecord layer, ResinConfiguration configuration, PrinterBase printer, ArrayPool<PixelValue> pool, PixelCanvas canvas, IByteTransform transform, Func<Byte[], Int32, Byte[][]> imageSplitter) {
            // Support-type contours together with model contours yield a PairOperation of the full
            // image and a supports-only image. Supports without model contours give a
            // BufferOperation. Anything else, including a layer with no contours, gives a
            // ByteOperation of all contours.
            if (layer.Contours.Any(x => x.Type() == ItemKind.ContourKind.Support || x.Type() == ItemKind.ContourKind.SupportBase)) {
                if (layer.Contours.Any(x => x.Type() == ItemKind.ContourKind.Model)) {
                    Byte[][] xAllImages = layer.RenderImages(false, configuration, printer, pool, canvas, transform, imageSplitter);
                    Byte[][] xSupportImages = layer.RenderImages(true, configuration, printer, pool, canvas, transform, imageSplitter);
                    return new PairOperation(xAllImages, xSupportImages);
                }
                return new BufferOperation(layer.RenderImages(true, configuration, printer, pool, canvas, transform, imageSplitter));
            }
            return new ByteOperation(layer.RenderImages(false, configuration, printer, pool, canvas, transform, imageSplitter));
        }
        static Byte[][] RenderImages(this LayerRecord layer, Boolean supportsOnly, ResinConfiguration configuration, PrinterBase printer, ArrayPool<PixelValue> pool, PixelCanvas canvas, IByteTransform transform, Func<Byte[], Int32, Byte[][]> imageSplitter) {
            // The scale is pixels per platform unit divided by 10,000,000. With Width 1000 and
            // PlatformWidth 100 it is 0.000001, so a contour X of 5,000,000 maps to pixel 995
            // after mirroring against Width.
            Double xScaleX = printer.ResinExposure().Width / printer.ResinExposure().PlatformWidth / 10000000.0;
            Double xScaleY = printer.ResinExposure().Height / printer.ResinExposure().PlatformDepth / 10000000.0;
            PolygonDrawer xDrawer = new PolygonDrawer(pool);
            // Cutout contours are traced into their own drawer so they can be filled after
            // correction and thresholding. Every other included contour goes into the main drawer.
            PolygonDrawer xCutoutDrawer = new PolygonDrawer(pool);
            // With this flag set, contour Y maps to the horizontal axis mirrored as Width - y, and
            // X is used as is. Otherwise X maps to the horizontal axis and both are mirrored
            // against Width and Height.
            if (printer.ResinExposure().IsRotated) {
                foreach (ContourLayer xContour in layer.Contours) {
                    // With supportsOnly set, only Model contours are skipped; cutouts and every
                    // other kind are still traced.
                    if (!supportsOnly || xContour.Type() != ItemKind.ContourKind.Model) {
                        PolygonDrawer xScan = xContour.Type() == ItemKind.ContourKind.Cutout ? xCutoutDrawer : xDrawer;
                        foreach (Polygon2 xPolygon in xContour) {
                            xScan.MoveTo(printer.ResinExposure().Width - xPolygon[0].Y * xScaleX, xPolygon[0].X * xScaleY);
                            for (Int32 xIndex = 1; xIndex < xPolygon.Count; ++xIndex) {
                                xScan.LineTo(printer.ResinExposure().Width - xPolygon[xIndex].Y * xScaleX, xPolygon[xIndex].X * xScaleY);
                            }
                        }
                    }
                }
            }
            else {
                foreach (ContourLayer xContour in layer.Contours) {
                    if (!supportsOnly || xContour.Type() != ItemKind.ContourKind.Model) {
                        PolygonDrawer xScan = xContour.Type() == ItemKind.ContourKind.Cutout ? xCutoutDrawer : xDrawer;
                        foreach (Polygon2 xPolygon in xContour) {
                            xScan.MoveTo(printer.ResinExposure().Width - xPolygon[0].X * xScaleX, printer.ResinExposure().Height - xPolygon[0].Y * xScaleY);
                            for (Int32 xIndex = 1; xIndex < xPolygon.Count; ++xIndex) {
                                xScan.LineTo(printer.ResinExposure().Width - xPolygon[xIndex].X * xScaleX, printer.ResinExposure().Height - xPolygon[xIndex].Y * xScaleY);
                            }
                        }
                    }
                }
            }
            // Clearing is needed because the canvas is reused, including between the two renders
            // of a PairOperation. The main fill runs only when the layer has contours.
            canvas.ClearPixels();
            if (layer.Contours.Any()) {
                FillOptions xRasterizer = new FillOptions();
                PolygonFiller xAliasing = new PolygonFiller();
                xAliasing.Fill(canvas, xDrawer, xRasterizer, 255, false);
                xDrawer.Reset();
            }
            Byte[] xPixels = canvas.GetPixels();
            Int32 xStride = canvas.GetStride();
            // On a rotated printer the correction amounts are swapped, so each one acts on the
            // image axis its contour axis was mapped to above.
            Int32 xHorizontal = printer.ResinExposure().IsRotated ? configuration.YCorrection : configuration.XCorrection;
            Int32 xVertical = printer.ResinExposure().IsRotated ? configuration.XCorrection : configuration.YCorrection;
            // When both amounts are zero or negative, the image shrinks with Erode; when both are
            // zero or positive, it grows with Dilate. Mixed signs dilate along the positive axis
            // first, then erode that result along the negative axis into a fresh buffer. For
            // example, XCorrection 3 and YCorrection -2 on an unrotated printer run Dilate(3, 0)
            // and then Erode(0, 2).
            if (xHorizontal != 0 || xVertical != 0) {
                Byte[] xCorrected = new Byte[xPixels.Length];
                if (xHorizontal <= 0 && xVertical <= 0) {
                    xCorrected = Erode(Math.Abs(xHorizontal), Math.Abs(xVertical), xCorrected, printer, xPixels, xStride);
                }
                if (xHorizontal >= 0 && xVertical >= 0) {
                    xCorrected = Dilate(Math.Abs(xHorizontal), Math.Abs(xVertical), xCorrected, printer, xPixels, xStride);
                }
                if (xHorizontal > 0 && xVertical < 0 || xHorizontal < 0 && xVertical > 0) {
                    if (xHorizontal < xVertical) {
                        xCorrected = Dilate(0, Math.Abs(xVertical), xCorrected, printer, xPixels, xStride);
                        xCorrected = Erode(Math.Abs(xHorizontal), 0, new Byte[xPixels.Length], printer, xCorrected, xStride);
                    }
                    else {
                        xCorrected = Dilate(Math.Abs(xHorizontal), 0, xCorrected, printer, xPixels, xStride);
                        xCorrected = Erode(0, Math.Abs(xVertical), new Byte[xPixels.Length], printer, xCorrected, xStride);
                    }
                }
                canvas.SetPixels(xCorrected);
                xPixels = xCorrected;
            }
            // Without anti-aliasing every pixel is forced to 0 or 255 at 128, so 127 becomes 0 and
            // 128 becomes 255.
            if (!configuration.AntiAliasing) {
                for (Int32 xPixel = 0; xPixel < xPixels.Length; ++xPixel) {
                    xPixels[xPixel] = xPixels[xPixel] < 128 ? (Byte)0 : (Byte)255;
                }
            }
            // Cutouts are filled only after correction and thresholding, with the final flag set,
            // and only when a cutout edge was traced.
            if (xCutoutDrawer.EdgeCount != 0) {
                FillOptions xRasterizer = new FillOptions();
                PolygonFiller xAliasing = new PolygonFiller();
                xAliasing.Fill(canvas, xCutoutDrawer, xRasterizer, 255, true);
                xCutoutDrawer.Reset();
            }
            // Without a splitter, the pixels go through the byte transform as one image. With a
            // splitter, it receives the pixels and the anti-aliasing level, or 1 when
            // anti-aliasing is off, and the transform is not used.
            if (imageSplitter == null) {
                return new Byte[][] { transform.Process(xPixels, printer.ResinExposure().Width, printer.ResinExposure().Height) };
            }
            return imageSplitter(xPixels, configuration.AntiAliasing ? configuration.AntiAliasingLevel : 1);
        }
        /// <summary>
        /// Sets each interior pixel to the minimum over a cross reaching horizontal pixels sideways
        /// and vertical pixels up and down. With horizontal 1, the row 0 255 255 255 0 becomes 0 0
        /// 255 0 0. Margin pixels are not written and keep what target held, which is zero for the
        /// fresh arrays passed in.
        /// </summary>
        private static Byte[] Erode(Int32 horizontal, Int32 vertical, Byte[] target, PrinterBase printer, Byte[] source, Int32 stride) {
            for (Int32 i = horizontal; i < printer.ResinExposure().Width - horizontal; ++i) {
                for (Int32 j = vertical; j < printer.ResinExposure().Height - vertical; ++j) {
                    Int32 xOffset = i + j * stride;
                    Byte xValue = source[xOffset];
                    for (Int32 n = 1; n <= horizontal; ++n) {
                        xValue = Math.Min(xValue, source[xOffset + n]);
                        xValue = Math.Min(xValue, source[xOffset - n]);
                    }
                    for (Int32 n = 1; n <= vertical; ++n) {
                        xValue = Math.Min(xValue, source[xOffset + n * stride]);
                        xValue = Math.Min(xValue, source[xOffset - n * stride]);
                    }
                    target[xOffset] = xValue;
                }
            }
            return target;
        }
        /// <summary>
        /// Sets each pixel to the maximum over the same cross shape, so with horizontal 1 the row 0
        /// 0 255 0 0 becomes 0 255 255 255 0. The first loop writes the border band and the second
        /// the interior, and together they cover every pixel.
        /// </summary>
        private static Byte[] Dilate(Int32 horizontal, Int32 vertical, Byte[] target, PrinterBase printer, Byte[] source, Int32 stride) {
            for (Int32 i = 0; i < printer.ResinExposure().Width; ++i) {
                // The first pass covers only the border band. In the first and last horizontal
                // columns every row is visited; in the other columns, on reaching row vertical it
                // jumps to the last vertical + 1 rows. For example, with Height 100 and vertical 2
                // it visits rows 0, 1, 97, 98 and 99.
                for (Int32 j = 0; j < printer.ResinExposure().Height; ++j) {
                    if (j == vertical && i >= horizontal && i < printer.ResinExposure().Width - horizontal) {
                        j = printer.ResinExposure().Height - vertical - 1;
                    }
                    Int32 xOffset = i + j * stride;
                    Byte xValue = source[xOffset];
                    for (Int32 n = 1; n <= horizontal; ++n) {
                        if (xOffset + n <= printer.ResinExposure().Width) {
                            xValue = Math.Max(xValue, source[xOffset + n]);
                        }
                        if (xOffset - n >= 0) {
                            xValue = Math.Max(xValue, source[xOffset - n]);
                        }
                    }
                    for (Int32 n = 1; n <= vertical; ++n) {
                        if (xOffset + n * stride <= printer.ResinExposure().Height) {
                            xValue = Math.Max(xValue, source[xOffset + n * stride]);
                        }
                        if (xOffset - n * stride >= 0) {
                            xValue = Math.Max(xValue, source[xOffset - n * stride]);
                        }
                    }
                    target[xOffset] = xValue;
                }
            }
            for (Int32 i = horizontal; i < printer.ResinExposure().Width - horizontal; ++i) {
                for (Int32 j = vertical; j < printer.ResinExposure().Height - vertical; ++j) {
                    Int32 xOffset = i + j * stride;
                    Byte xValue = source[xOffset];
                    for (Int32 n = 1; n <= horizontal; ++n) {
                        xValue = Math.Max(xValue, source[xOffset + n]);
                        xValue = Math.Max(xValue, source[xOffset - n]);
                    }
                    for (Int32 n = 1; n <= vertical; ++n) {
                        xValue = Math.Max(xValue, source[xOffset + n * stride]);
                        xValue = Math.Max(xValue, source[xOffset - n * stride]);
                    }
                    target[xOffset] = xValue;
                }
            }
            return target;
        }
    }
}
