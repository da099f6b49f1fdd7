using System;
using System.Collections.Generic;

namespace App.Infill.Linear
{
    /// <summary>
    /// Builds parallel lines covering twice the platform size in scaled units, then rotates them by
    /// the configured angle.
    /// </summary>
    internal class LinearInfill : ExtruderSettings
    {
        public LinearInfill(Melvidor.Classic.Configuration.Configuration configuration, InfillStrategy strategy)
        {
            // The configured angle is in degrees and is converted to radians for the rotation.
            rotationSin = Math.Sin(configuration.IV_InfillRotate * 3.141592653589793 / 180.0);
            rotationCos = Math.Cos(configuration.IV_InfillRotate * 3.141592653589793 / 180.0);
            // The area is doubled so lines still cover the platform after rotation.
            areaWidth = strategy.PlatformSize.Width * 1E+07 * 2.0;
            areaHeight = strategy.PlatformSize.Depth * 1E+07 * 2.0;
            lineSpacing = 1E+07 * configuration.IV_InfillIncrement;
        }

        public override List<List<Point2D>> GenerateVerticalLines()
        {
            spacingX = lineSpacing;
            spacingY = lineSpacing;
            List<List<Point2D>> list = new List<List<Point2D>>();
            for (int i = 0; i < areaWidth / lineSpacing; i++)
            {
                List<Point2D> lineToAdd = new List<Point2D>
                {
                    new Point2D(spacingX * (double)i, 0.0),
                    new Point2D(spacingX * (double)i, areaHeight)
                };
                list.Add(lineToAdd);
            }
            return RotateLines(list);
        }

        public override List<List<Point2D>> GenerateHorizontalLines()
        {
            spacingX = lineSpacing;
            spacingY = lineSpacing;
            List<List<Point2D>> list = new List<List<Point2D>>();
            // The line count uses areaWidth even for horizontal lines, so the area's height is not
            // used here. With width 200 doubled to 400 and spacing 2, there are 200 lines.
            for (int i = 0; i < areaWidth / lineSpacing; i++)
            {
                List<Point2D> lineToAdd = new List<Point2D>
                {
                    new Point2D(0.0, spacingY * (double)i),
                    new Point2D(areaWidth, spacingY * (double)i)
                };
                list.Add(lineToAdd);
            }
            return RotateLines(list);
        }
    }
}
