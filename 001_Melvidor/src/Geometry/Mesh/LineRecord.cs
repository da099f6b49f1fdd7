/*
 * One key/value pair from the import file: an integer kind and its raw text.
 */
namespace Geometry.Mesh
{
    public sealed class LineRecord
    {
        public int Kind { get; set; }
        public string Value { get; set; }
    }
}
