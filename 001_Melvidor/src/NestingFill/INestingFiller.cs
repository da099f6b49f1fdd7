using System.Collections.Generic;
using q2Y498olAMdW7c1wITg;

namespace NestingFill
{
    /// <summary>
    /// Produces path segments that fill the polygons at the given angle.
    /// </summary>
    public interface INestingFiller
    {
        List<List<PathSegment>> Fill(PolygonSet filledPolygons, double angle);
    }
}
