/*
 * Implements ITransform by returning the given path set unchanged and ignoring the records.
 */
using System.Collections.Generic;
using Geometry.Mesh;
using PathStore;

namespace Processing.Transforms
{
    public class NoOpTransform : ITransform
    {
        public PathSet Apply(List<LineRecord> records, PathSet paths)
        {
            return paths;
        }
    }
}
