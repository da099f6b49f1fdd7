/*
 * Turns a raw pixel buffer into a black-and-white bitmap: each group of four consecutive values is
 * summed and painted as one 1×1 rectangle, moving left to right and wrapping to the next row at
 * the source width, and the bitmap is returned in a PictureItem titled with the source name.
 */
using App.Drawing;
using SkiaSharp;
using System;

namespace Rendering
{
    public class PixelBitmapRenderer : ImageRendererBase<PictureItem, RenderSettings>
    {
        public PictureItem RenderPicture(PixelSource source)
        {
            var bitmap = new SKBitmap(source.Width, source.Height, false);
            var canvas = new SKCanvas(bitmap);
            int y = 0;
            int x = 0;
            var darkPaint = new SKPaint { Color = new SKColor(0, 0, 0) };
            var lightPaint = new SKPaint { Color = new SKColor(255, 255, 255) };
            for (int i = 0; i < source.Pixels.Count; i += 4)
            {
                int channelSum = Convert.ToInt32(source.Pixels[i])
                    + Convert.ToInt32(source.Pixels[i + 1])
                    + Convert.ToInt32(source.Pixels[i + 2])
                    + Convert.ToInt32(source.Pixels[i + 3]);
                // With values of at most 255, the sum reaches 1020 only when all four are 255; any
                // lower sum is drawn black.
                canvas.DrawRect(x, y, x + 1, y + 1, channelSum < 1020 ? darkPaint : lightPaint);
                x++;
                if (x >= source.Width)
                {
                    x = 0;
                    y++;
                }
            }

            var picture = new PictureItem();
            picture.Bitmap = bitmap;
            picture.Title = source.Name;
            return picture;
        }
    }
}
