/*
 * Turns a source image into a grayscale PNG in which exact opaque magenta pixels become fully
 * transparent, and adds a caption with the power value near the bottom-right corner when power is
 * above 1. The encoded PNG bytes are the chunk's payload, and ToBytes and FromBytes pass them
 * through unchanged.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ChromaKeyImages
{
    public class ChromaKeyImage : Chunks.IChunk
    {
        byte[] _image;
        /// <summary>
        /// The chunk name uses string-table key 87148, the same key BinaryZipFileStorage writes as
        /// its second length-prefixed header blob.
        /// </summary>
        public string Name { get { return StringResources.StringTable.GetMessage(87148); } }
        public byte[] GetImageBytes()
        {
            return _image;
        }
        public void SetImageBytes(byte[] image)
        {
            _image = image;
        }
        public ChromaKeyImage()
        {
        }
        /// <summary>
        /// vendorImage must be in a format SkiaSharp can decode; the resulting PNG replaces any
        /// stored image bytes.
        /// </summary>
        public ChromaKeyImage(byte[] image, int power)
        {
            MakeImage(image, power);
        }
        public byte[] ToBytes()
        {
            return GetImageBytes();
        }
        public void FromBytes(byte[] array)
        {
            SetImageBytes(array);
        }

        private void MakeImage(byte[] vendorImage, int power)
        {
            SkiaSharp.SKColor pink = new SkiaSharp.SKColor(255, 0, 255, 255);
            SkiaSharp.SKColor nothing = new SkiaSharp.SKColor(0, 0, 0, 0);
            using (var stream = SkiaSharp.SKData.CreateCopy(vendorImage))
            using (SkiaSharp.SKBitmap bitmap = SkiaSharp.SKBitmap.Decode(vendorImage))
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        var orgNativeColor = bitmap.GetPixel(x, y);
                        // Only an exact match with (255,0,255,255) is keyed out; a near-magenta
                        // pixel such as (254,0,255) is turned gray like any other.
                        if (orgNativeColor == pink)
                        {
                            bitmap.SetPixel(x, y, nothing);
                            continue;
                        }
                        // This is the integer mean of the three channels, truncated: (10,10,11)
                        // gives 31/3 = 10. The new colour is opaque, so any source transparency
                        // other than the magenta key is lost.
                        var intensity = (byte)((orgNativeColor.Red + orgNativeColor.Green + orgNativeColor.Blue) / 3);
                        var destNativeColor = new SkiaSharp.SKColor(intensity, intensity, intensity);
                        bitmap.SetPixel(x, y, destNativeColor);
                    }
                }

                SkiaSharp.SKData data;

                // For a power of 1 or less, the gray bitmap is encoded without a caption.
                if (power > 1)
                {
                    var osurface = SkiaSharp.SKSurface.Create(bitmap.Info);
                    string str = StringResources.StringTable.GetMessage(18192) + power.ToString();
                    var fontB = new SkiaSharp.SKFont(SkiaSharp.SKTypeface.FromFamilyName(StringResources.StringTable.GetMessage(940)), 40, 1, 0);
                    var textBlob = SkiaSharp.SKTextBlob.Create(str, fontB, new SkiaSharp.SKPoint());
                    var paint = new SkiaSharp.SKPaint
                    {
                        TextSize = 40,
                        IsAntialias = true,
                        Color = SkiaSharp.SKColors.White,
                        IsStroke = false,
                    };
                    SkiaSharp.SKCanvas scanvas = osurface.Canvas;
                    scanvas.DrawBitmap(bitmap, new SkiaSharp.SKPoint(0, 0));
                    // The text is placed 10 pixels in from the right and bottom edges, using the
                    // measured width and height of the text blob.
                    scanvas.DrawText(textBlob, bitmap.Width - 10 - textBlob.Bounds.Width, bitmap.Height - 10 - textBlob.Bounds.Height, paint);

                    var osnapshot = osurface.Snapshot();
                    data = osnapshot.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100);
                }
                else
                    data = bitmap.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100);
                using (var ms = new MemoryStream())
                {
                    data.SaveTo(ms);
                    // FromBytes stores the encoded PNG as the payload, so GetImageBytes and
                    // ToBytes return it afterwards.
                    FromBytes(ms.ToArray());
                }
            }

        }


    }
}
