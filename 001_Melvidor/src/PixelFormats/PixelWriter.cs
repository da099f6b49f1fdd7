using Imaging;

namespace PixelFormats
{
	public class PixelWriter
	{
		public int GetBitsPerPixel()
		{
			return 8;
		}
		/// <summary>
		/// Writes count bytes from offset, storing only Red as the 8-bit value; a count of zero
		/// writes nothing.
		/// </summary>
		public void FillRun(byte[] buffer, int offset, ArgbColor color, int count)
		{
			while (count-- > 0)
			{
				buffer[offset] = color.Red;
				offset++;
			}
		}

		public void BlendPixel(byte[] buffer, int offset, ArgbColor color)
		{
			int num = buffer[offset];
			// Linear blend in 8.8 fixed point; for example 100 under Red 200 at Alpha 128 gives
			// (100*128 + 25600) >> 8 = 150.
			buffer[offset] = (byte)((color.Red - num) * color.Alpha + (num << 8) >> 8);
		}
	}
}
