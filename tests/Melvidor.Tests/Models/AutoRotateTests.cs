using System;
using System.Linq;
using System.Threading;
using Melvidor.Data;
using Melvidor.Data.Structs;
using OrientationSearch;
using Rendering.Frames;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class AutoRotateTests
    {
        // A 40 by 40 plate 2 thick, standing on its thin edge: thin along X.
        private static Model3 StandingPlate()
        {
            // Unit cube points scaled 2 along X and 40 along Y and Z.
            var points = TestMeshes.CubePoints(1).Select(p => new Point3(p.X * 2, p.Y * 40, p.Z * 40)).ToList();
            return new Model3(points, TestMeshes.CubeFaces.SelectMany(f => f));
        }

        [Fact]
        public void StandingPlateIsLaidFlat()
        {
            var plate = new PlatformSize { X = 200, Y = 200, Z = 180 };

            var result = new AutoRotateCalculator().FindBestOrientations(StandingPlate(), 0, 1, 45, false, plate, default(FrameInfo), _ => { }, CancellationToken.None);

            // The face to put down is a large face: its direction runs along X.
            Assert.Equal(1, Math.Abs(result.BestBottom.Direction.X), 6);
            // The best bottom and the mixed result pick the same face for this shape.
            Assert.Equal(1, Math.Abs(result.BestMixed.Direction.X), 6);
        }

        [Fact]
        public void CancelledSearchStops()
        {
            var plate = new PlatformSize { X = 200, Y = 200, Z = 180 };

            // The token is already cancelled when the search starts.
            Assert.ThrowsAny<OperationCanceledException>(() => new AutoRotateCalculator().FindBestOrientations(StandingPlate(), 0, 1, 45, false, plate, default(FrameInfo), _ => { }, new CancellationToken(true)));
        }
    }
}
