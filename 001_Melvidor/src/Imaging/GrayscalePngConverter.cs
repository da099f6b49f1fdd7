using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using ByteTransforms;

namespace Imaging;

/// <summary>
/// Wraps raw 8-bit grayscale bytes, one byte per pixel in rows of width bytes, as a PNG. imageData
/// must hold at least width*height bytes.
/// </summary>
public class GrayscalePngConverter : IByteTransform
{
    public byte[] Process(byte[] imageData, int width, int height)
    {
        // Rows are copied into a buffer whose stride is rounded up to a multiple of four bytes.
        int stride = (width + 3) & ~3;
        byte[] padded = new byte[stride * height];
        for (int y = 0; y < height; y++)
            System.Buffer.BlockCopy(imageData, y * width, padded, y * stride, width);
        // Pinned because the Bitmap reads the array directly through the pointer; it must stay
        // pinned until the bitmap is disposed.
        GCHandle pinnedArray = GCHandle.Alloc(padded, GCHandleType.Pinned);
        var pointer = pinnedArray.AddrOfPinnedObject();
        // Stride is width rounded up to a multiple of four; a 100x50 layer uses 5000 bytes.
        Bitmap bmp = new Bitmap(width, height, stride, PixelFormat.Format8bppIndexed, pointer);
        System.GC.AddMemoryPressure(imageData.Length);

        ColorPalette colorFul = bmp.Palette;
        for (int i = 0; i < 256; i++)
        {
            // Identity palette: index i becomes gray i, so byte values map directly to brightness.
            colorFul.Entries[i] = Color.FromArgb(i, i, i);
        }

        // Palette returns a copy; assigning it back is what applies the edits.
        bmp.Palette = colorFul;
        MemoryStream fullMs = new();
        bmp.Save(fullMs, ImageFormat.Png);
        var output = fullMs.ToArray();
        fullMs.Dispose();
        // The bitmap is disposed before the handle is freed so it never reads unpinned memory.
        bmp.Dispose();
        pinnedArray.Free();
        System.GC.RemoveMemoryPressure(imageData.Length);
        return output;
    }
}
