/*
 * Builds unrotated sets of parallel two-point infill sweeps over a doubled platform area in scaled
 * integer units, then passes them to RotateSweeps from the base class; the constructor fixes the
 * rotation sine and cosine (from degrees), the extent and the spacing.
 */
using System;
using System.Collections.Generic;
using IntPoint = LongGeometry.LongPair;

namespace InfillGeneration
{
    internal class LinearInfillGenerator : InfillGeneratorBase
    {
        public LinearInfillGenerator(Melvidor.Classic.Configuration.Configuration configuration, PlatformInfo platformInfo)
        {
            sineRotation = Math.Sin(configuration.IV_InfillRotate * Math.PI / 180);
            cosineRotation = Math.Cos(configuration.IV_InfillRotate * Math.PI / 180);

            // Sizes are scaled by 10,000,000 into integer units and doubled, so a platform 100
            // wide spans 2,000,000,000.
            platformWidth = platformInfo.PlatformSize.X * 10000000d * 2.0;
            platformHeight = platformInfo.PlatformSize.Y * 10000000d * 2.0;

            lineSpacing = (10000000f * configuration.IV_InfillIncrement);
        }

        public override List<List<IntPoint>> CreateVerticalSweeps()
        {
            sweepStepX = lineSpacing;
            sweepStepY = lineSpacing;

            var output = new List<List<IntPoint>>();

            // The double comparison makes the count the ceiling of width over spacing:
            // 2,000,000,000 / 5,000,000 gives lines at i = 0..399, the last at 1,995,000,000
            // rather than at the far edge.
            for (int i = 0; i < platformWidth / lineSpacing; i++)
            {
                var tempPoints = new List<IntPoint>
                {
                    new IntPoint((sweepStepX) * i, 0d),
                    new IntPoint((sweepStepX) * i, platformHeight)
                };

                output.Add(tempPoints);
            }

            return RotateSweeps(output);
        }

        public override List<List<IntPoint>> CreateHorizontalSweeps()
        {
            sweepStepX = lineSpacing;
            sweepStepY = lineSpacing;

            var output = new List<List<IntPoint>>();

            for (int i = 0; i < platformHeight / lineSpacing; i++)
            {
                var tempPoints = new List<IntPoint>();

                tempPoints.Add(new IntPoint(0d, sweepStepY * i));
                tempPoints.Add(new IntPoint(platformWidth, sweepStepY * i));

                output.Add(tempPoints);
            }

            return RotateSweeps(output);
        }
    }
}
