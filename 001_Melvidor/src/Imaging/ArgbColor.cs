/*
 * Holds an immutable color as four byte channels built from clamped integer arguments.
 */
using System;
using System.Linq;
using SkiaSharp;

namespace Imaging
{
	public struct ArgbColor
	{
		public readonly byte Red;

		public readonly byte Green;

		public readonly byte Blue;

		public readonly byte Alpha;

		public static readonly ArgbColor White = new ArgbColor(255, 255, 255, 255);

		public ArgbColor(int red, int green, int blue, int alpha)
		{
			// Clamping before the cast stops wrapping: 300 gives 255, -5 gives 0.
			Red = (byte)Math.Min(Math.Max(red, 0), 255);
			Green = (byte)Math.Min(Math.Max(green, 0), 255);
			Blue = (byte)Math.Min(Math.Max(blue, 0), 255);
			Alpha = (byte)Math.Min(Math.Max(alpha, 0), 255);
		}
	}
}
