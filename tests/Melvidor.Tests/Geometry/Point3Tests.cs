using System;
using Melvidor.Data;
using Xunit;

namespace Melvidor.Tests.Geometry
{
    public class Point3Tests
    {
        [Theory]
        [InlineData(1, 0, 0, 1, Math.PI / 2)]
        [InlineData(0, 1, 1, 0, 3 * Math.PI / 2)]
        [InlineData(-1, 0, 1, 0, Math.PI)]
        public void AngleAtPointTurnsCounterClockwiseFromFirstToLast(double ax, double ay, double cx, double cy, double expected)
        {
            Point3 corner = new Point3(2, 3, 5);
            double angle = Point3.AngleAtPoint(new Point3(2 + ax, 3 + ay), corner, new Point3(2 + cx, 3 + cy));

            Assert.Equal(expected, angle, 9);
        }
    }
}
