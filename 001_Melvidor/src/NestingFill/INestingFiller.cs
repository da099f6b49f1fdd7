/*
 * Turns a PolygonSet and an angle into a list of path-segment lists.
 */
using System.Collections.Generic;
using PolygonSets;

namespace NestingFill
{
    public interface INestingFiller
    {
        List<List<PathSegment>> Fill(PolygonSet filledPolygons, double angle);
    }
}
