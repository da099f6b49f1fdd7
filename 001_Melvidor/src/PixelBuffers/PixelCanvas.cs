/*
 * Holds a raster as one byte array with a fixed row stride, and draws horizontal runs of a single
 * byte value into it. Each run is written directly, alpha-blended, or as a checkerboard. The
 * constructor goes through Allocate, which checks the bit depth and stride and lets SetFormat and
 * ResetPixels either clear the current array in place or drop it. When the size changes, Allocate
 * allocates a new array and rebuilds the row and column offset tables. The drawing methods turn
 * (x, y) into a byte index through those tables and then move one pixel at a time, writing only
 * the first byte of each pixel.
 */
namespace PixelBuffers
{
    using System;
    using StringResources;
    using Bootstrap;

    public class PixelCanvas
    {
        /// <summary>
        /// rowOffsets[y] is y * stride and columnOffsets[x] is x * bytesPerPixel. Both are rebuilt
        /// only when a new array is allocated, so a buffer cleared in place keeps its existing
        /// tables.
        /// </summary>
        private int[] rowOffsets;
        private int[] columnOffsets;
        private byte[] pixels;
        private int stride;
        private int bytesPerPixel;
        private int width;
        private int height;
        private int bitsPerPixel;

        /// <summary>
        /// Rows have no padding. For example, 100 pixels at 24 bits gives a stride of 100 * 3 = 300
        /// bytes. Depths other than 32, 24 and 8 pass through here but are rejected by Allocate.
        /// </summary>
        public PixelCanvas(int width, int height, int bitsPerPixel)
        {
            Bootstrap2.Initialize();
            this.Allocate(width, height, width * (bitsPerPixel / 8), bitsPerPixel);
        }

        public void ClearPixels()
        {
            for (int index = 0; index < this.pixels.Length; ++index)
                this.pixels[index] = 0;
        }

        /// <summary>
        /// Setting pixels to null before SetFormat ends the recursion. SetFormat calls ResetPixels,
        /// which finds no buffer, calls this method again, and returns at the null check.
        /// </summary>
        private void ReleasePixels()
        {
            if (this.pixels == null)
                return;
            this.pixels = null;
            this.SetFormat(0, 0, 0, 32, 4, true);
        }

        /// <summary>
        /// The order matters. SetFormat first clears or drops the old array, so the allocation
        /// check below sees null whenever the format changed. The offset tables are rebuilt only
        /// together with a new array.
        /// </summary>
        private void Allocate(int width, int height, int stride, int bitsPerPixel)
        {
            if (bitsPerPixel != 32 && bitsPerPixel != 24 && bitsPerPixel != 8)
                throw new Exception(StringTable.GetMessage(93880));
            if (stride < width * (bitsPerPixel / 8))
                throw new Exception(StringTable.GetMessage(93938));
            this.SetFormat(width, height, stride, bitsPerPixel, bitsPerPixel / 8, true);
            // For example, 100 by 50 pixels at 24 bits with a stride of 300 gives a new array of
            // 300 * 50 = 15000 bytes.
            if (this.pixels == null || this.pixels.Length != this.stride * this.Height)
            {
                this.pixels = new byte[this.stride * this.Height];
                this.BuildOffsetTables();
            }
            // This fails if the array was kept (same length, so no rebuild) but the width or
            // height differs from what the tables were built for.
            if (this.rowOffsets.Length != height || this.columnOffsets.Length != width)
                throw new Exception(StringTable.GetMessage(94070));
        }

        private int Width
        {
            get => this.width;
            set => this.width = value;
        }

        private int Height
        {
            get => this.height;
            set => this.height = value;
        }

        public int GetStride() => this.stride;

        private int GetBitsPerPixel() => this.bitsPerPixel;

        private void SetBitsPerPixel(int value) => this.bitsPerPixel = value;

        private void BuildOffsetTables()
        {
            this.rowOffsets = new int[this.Height];
            for (int index = 0; index < this.Height; ++index)
                this.rowOffsets[index] = index * this.stride;
            this.columnOffsets = new int[this.Width];
            for (int index = 0; index < this.Width; ++index)
                this.columnOffsets[index] = index * this.bytesPerPixel;
        }

        /// <summary>
        /// Only an identical format with an existing array keeps the array, zeroing every byte. Any
        /// difference, even in stride alone, sets it to null so Allocate will make a new one.
        /// </summary>
        private void ResetPixels(int width, int height, int stride, int bitsPerPixel, int bytesPerPixel)
        {
            if (this.Width == width && this.Height == height && this.stride == stride && this.GetBitsPerPixel() == bitsPerPixel && this.bytesPerPixel == bytesPerPixel && this.pixels != null)
                this.ClearPixels();
            else
                this.ReleasePixels();
        }

        /// <summary>
        /// The fields are assigned before the checks below. A thrown exception therefore leaves the
        /// new width, height, stride and bit depth in place, while bytesPerPixel may still hold the
        /// old value.
        /// </summary>
        private void SetFormat(int width, int height, int stride, int bitsPerPixel, int bytesPerPixel, bool reset)
        {
            if (reset)
                this.ResetPixels(width, height, stride, bitsPerPixel, bytesPerPixel);
            this.Width = width;
            this.Height = height;
            this.stride = stride;
            this.SetBitsPerPixel(bitsPerPixel);
            if (bytesPerPixel > 4)
                throw new Exception(StringTable.GetMessage(94258));
            // bytesPerPixel may be larger than bitsPerPixel / 8 (for example 4 bytes for 24 bits),
            // but never smaller.
            if (bytesPerPixel < bitsPerPixel / 8)
                throw new Exception(StringTable.GetMessage(94412));
            this.bytesPerPixel = bytesPerPixel;
            if (this.stride < bytesPerPixel * width)
                throw new Exception(StringTable.GetMessage(94554));
        }

        /// <summary>
        /// The offset tables are not rebuilt here. The new array must follow the current stride and
        /// be at least stride * height bytes for drawing to stay in range.
        /// </summary>
        public void SetPixels(byte[] data) => this.pixels = data;

        public byte[] GetPixels() => this.pixels;

        private byte[] GetPixelBuffer(int x, int y, out int offset)
        {
            offset = this.GetOffset(x, y);
            return this.pixels;
        }

        /// <summary>
        /// For example, with a stride of 300 and 3 bytes per pixel, (x 2, y 1) gives 300 + 6 = 306.
        /// An x or y outside the table length throws IndexOutOfRangeException.
        /// </summary>
        private int GetOffset(int x, int y) => this.rowOffsets[y] + this.columnOffsets[x];

        /// <summary>
        /// Draws length pixels to the right of (x, y) using one color and one alpha. Runs are not
        /// clipped, so x + length must stay within the width to keep the run inside its row.
        /// </summary>
        public void DrawSpan(int x, int y, int length, byte color, byte alpha, bool checkerboard)
        {
            if (length <= 0)
                return;
            int offset;
            byte[] buffer = this.GetPixelBuffer(x, y, out offset);
            // This maps 0..255 onto 0..255 so that only an input of 255 gives 255. For example,
            // 255 gives 256 * 255 >> 8 = 255, 128 gives 32895 >> 8 = 128, and 0 gives 0.
            byte scaledAlpha = (byte) ((alpha + 1) * byte.MaxValue >> 8);
            if (checkerboard)
            {
                // In checkerboard mode alpha is a threshold, not a weight. Input alpha of 128 or
                // more draws the pattern, and anything lower draws nothing.
                if (scaledAlpha <= 127)
                    return;
                // These loops run at least once; a length of 0 or less has returned above.
                do
                {
                    // This step and the opaque step below move one whole pixel, like the blend
                    // path, and write only its first byte.
                    buffer[offset] = x % 2 != y % 2 ? (byte) 0 : color;
                    ++x;
                    offset += this.bytesPerPixel;
                }
                while (--length != 0);
            }
            else
            {
                // Only a full alpha of 255 skips blending and writes the color directly.
                if (scaledAlpha == byte.MaxValue)
                {
                    do
                    {
                        buffer[offset] = color;
                        offset += this.bytesPerPixel;
                    }
                    while (--length != 0);
                }
                else
                {
                    do
                    {
                        this.BlendPixel(buffer, offset, color, scaledAlpha);
                        offset += this.bytesPerPixel;
                    }
                    while (--length != 0);
                }
            }
        }

        /// <summary>
        /// Same as DrawSpan, but each pixel takes its own alpha, starting at alphas[alphaIndex].
        /// The alphas array therefore needs at least alphaIndex + length entries. Offsets advance
        /// by bytesPerPixel, so the run moves along row y.
        /// </summary>
        public void DrawAlphaColumn(int x, int y, int length, byte color, byte[] alphas, int alphaIndex, bool checkerboard)
        {
            if (length <= 0)
                return;
            int offset;
            byte[] buffer = this.GetPixelBuffer(x, y, out offset);
            do
            {
                // This uses the same 0..255 mapping as DrawSpan, computed per pixel.
                byte scaledAlpha = (byte) ((alphas[alphaIndex] + 1) * byte.MaxValue >> 8);
                if (!checkerboard)
                {
                    if (scaledAlpha == byte.MaxValue)
                        buffer[offset] = color;
                    else
                        this.BlendPixel(buffer, offset, color, scaledAlpha);
                    offset += this.bytesPerPixel;
                }
                else
                {
                    // Pixels whose alpha is at or below the threshold are skipped but still
                    // advance offset, x and alphaIndex.
                    if (scaledAlpha > 127)
                    {
                        if (x % 2 == y % 2)
                            buffer[offset] = color;
                        else
                            buffer[offset] = 0;
                    }
                    x += this.bytesPerPixel;
                    offset += this.bytesPerPixel;
                }
                ++alphaIndex;
            }
            while (--length != 0);
        }

        /// <summary>
        /// Computes old + (color - old) * alpha / 256 in fixed point. For example, old 100, color
        /// 200 and alpha 128 give (100 * 128 + 25600) &gt;&gt; 8 = 150. Old 200, color 0 and alpha
        /// 128 give 25600 &gt;&gt; 8 = 100.
        /// </summary>
        private void BlendPixel(byte[] buffer, int offset, byte color, byte alpha)
        {
            int num = buffer[offset];
            buffer[offset] = (byte) ((color - num) * alpha + (num << 8) >> 8);
        }
    }
}
