/*
 * Holds the paths built up during an import; Paths starts as an empty list, and PathLoader may set
 * entries to null.
 */
using System.Collections.Generic;
using Melvidor.Data;

namespace PathStore
{
    public sealed class PathSet
    {
        public string Name { get; set; }
        public short Version { get; set; }
        public List<List<Point3>> Paths { get; set; }
        public PathSet()
        {
            Paths = new List<List<Point3>>();
        }
    }
}
