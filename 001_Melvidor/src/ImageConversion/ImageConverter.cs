/*
 * Turns a stream or a System.Drawing bitmap into a WPF BitmapImage. A bitmap is first encoded as
 * BMP into memory and then read back from there.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace ImageConversion
{
    public static class ImageConverter
    {
        public static BitmapImage ToBitmapImage(Stream stream)
        {
            BitmapImage image = new BitmapImage();

            image.BeginInit();
            image.StreamSource = stream;
            // OnLoad decodes the whole stream during EndInit, so the caller may close it
            // afterwards, and Freeze lets other threads use the image.
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            image.Freeze();

            return image;
        }

        public static BitmapImage ConvertBitmapToBitmapImage(Bitmap source)
        {
            MemoryStream ms = new MemoryStream();
            source.Save(ms, ImageFormat.Bmp);

            BitmapImage ret = new BitmapImage();
            ret.BeginInit();
            // Save leaves the position at the end, so the stream is rewound before WPF reads it;
            // without OnLoad, the image keeps a reference to the stream.
            ms.Seek(0, SeekOrigin.Begin);
            ret.StreamSource = ms;
            ret.EndInit();

            return ret;
        }
    }
}
