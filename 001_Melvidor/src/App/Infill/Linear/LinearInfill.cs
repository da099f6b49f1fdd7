/*
 * Builds evenly spaced parallel lines over an area twice the platform size, in coordinates scaled
 * by 1E+07. Both sets are passed to RotateLines, with the IV infill angle stored as its sine and
 * cosine after converting degrees to radians.
 */
using LongGeometry;
using System;
using System.Collections.Generic;

namespace App.Infill.Linear
{
    internal class LinearInfill : ExtruderSettings
    {
        public LinearInfill(Melvidor.Classic.Configuration.Configuration configuration, InfillStrategy strategy)
        {
            rotationSin = Math.Sin(configuration.IV_InfillRotate * 3.141592653589793 / 180.0);
            rotationCos = Math.Cos(configuration.IV_InfillRotate * 3.141592653589793 / 180.0);
            // A platform 200 wide gives 200 × 1E+07 × 2 = 4E+09 units.
            areaWidth = strategy.PlatformSize.Width * 1E+07 * 2.0;
            areaHeight = strategy.PlatformSize.Depth * 1E+07 * 2.0;
            lineSpacing = 1E+07 * configuration.IV_InfillIncrement;
        }

        public override List<List<LongPair>> GenerateVerticalLines()
        {
            spacingX = lineSpacing;
            spacingY = lineSpacing;
            List<List<LongPair>> list = new List<List<LongPair>>();
            // The line count is areaWidth / lineSpacing rounded up. With 4E+09 and a spacing of
            // 2E+07 that gives 200 lines, at x = 0 through 199 × 2E+07.
            for (int i = 0; i < areaWidth / lineSpacing; i++)
            {
                List<LongPair> lineToAdd = new List<LongPair>
                {
                    new LongPair(spacingX * (double)i, 0.0),
                    new LongPair(spacingX * (double)i, areaHeight)
                };
                list.Add(lineToAdd);
            }
            return RotateLines(list);
        }

        public override List<List<LongPair>> GenerateHorizontalLines()
        {
            spacingX = lineSpacing;
            spacingY = lineSpacing;
            List<List<LongPair>> list = new List<List<LongPair>>();
            // This loop also uses areaWidth, both for the line count and as the line length.
            for (int i = 0; i < areaWidth / lineSpacing; i++)
            {
                List<LongPair> lineToAdd = new List<LongPair>
                {
                    new LongPair(0.0, spacingY * (double)i),
                    new LongPair(areaWidth, spacingY * (double)i)
                };
                list.Add(lineToAdd);
            }
            return RotateLines(list);
        }
    }
}
