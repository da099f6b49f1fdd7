/*
 * Bundles three independent helpers. The first group is extension methods on lists of LongPair
 * points. Each one wraps its input in Polygon2, or in a PolygonSet for several lists, then calls
 * one PathProcessor routine and hands the result back as point lists. LayerInfo holds four integer
 * settings and formats them as text. NullableVector3Formatter lets MessagePack store an optional
 * Vector3, either as nil or as a three-element array, and reads it back in the same layout.
 */
using System.Collections.Generic;
using LongGeometry;
using System.Linq;
using PolygonPaths;
using Geometry.Offsetting;
using PolygonSets;
using MessagePack;

namespace SpatialListExtensions
{
    /// <summary>
    /// These are extension shortcuts that pass their arguments unchanged to PathProcessor and
    /// return whatever it returns, as plain point lists.
    /// </summary>
    public static class PolylineExtensions
    {
        public static List<List<LongPair>> TransformPolylines(
            this List<List<LongPair>> polylines, double first, double second, bool option = false)
        {
            // Every inner list becomes a Polygon2, and all of them go into a single PolygonSet, so
            // OffsetPathsRepaired processes every path in one call. The new List copies whatever
            // sequence comes back.
            return new List<List<LongPair>>(PathProcessor.OffsetPathsRepaired(new PolygonSet(polylines.Select(p => new Polygon2(p))), first, second, option));
        }

        public static List<LongPair> TransformPolyline(
            this List<LongPair> polyline, double first, double second, bool option = false)
        {
            return PathProcessor.OffsetPath(new Polygon2(polyline), first, second, option);
        }

        public static List<List<LongPair>> ScalePolylines(this List<List<LongPair>> polylines, double factor)
        {
            return new List<List<LongPair>>(PathProcessor.OffsetPaths(new PolygonSet(polylines.Select(p => new Polygon2(p))), factor));
        }

        /// <summary>
        /// Unlike ScalePolylines, this calls SimplifyPath rather than an offset routine, so the
        /// factor feeds a different operation for a single path.
        /// </summary>
        public static List<LongPair> ScalePolyline(this List<LongPair> polyline, double factor)
        {
            return PathProcessor.SimplifyPath(new Polygon2(polyline), factor);
        }
    }
}

namespace LayerModel
{
    public class LayerInfo
    {
        private int index;

        public int GetIndex()
        {
            return index;
        }

        public void SetIndex(int value)
        {
            this.index = value;
        }

        private int layer;

        public int Layer
        {
            get
            {
                return layer;
            }
            set
            {
                layer = value;
            }
        }

        private uint width;

        public uint GetWidth()
        {
            return width;
        }

        public void SetWidth(uint value)
        {
            this.width = value;
        }

        private int depth;

        public int GetDepth()
        {
            return depth;
        }

        public void SetDepth(int value)
        {
            this.depth = value;
        }

        /// <summary>
        /// Fields appear in the order index, layer, width, depth, each under the label text shown.
        /// </summary>
        public override string ToString()
        {
            return "ID=" + GetIndex().ToString()
                   + ", Layer=" + Layer.ToString()
                   + ", Color=" + GetWidth().ToString()
                   + ", Flags=" + GetDepth().ToString();
        }
    }
}

namespace MessagePackVectorFormatters
{
    public class NullableVector3Formatter : MessagePack.Formatters.IMessagePackFormatter<System.Numerics.Vector3?>
    {
        public void Serialize(ref MessagePack.MessagePackWriter writer, System.Numerics.Vector3? value, MessagePack.MessagePackSerializerOptions options)
        {
            // A null value becomes a single nil token with no array. Deserialize checks for this
            // token first.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // The header count of 3 must match the three writes below, because Deserialize reads
            // exactly three values in X, Y, Z order.
            writer.WriteArrayHeader(3);
            writer.Write(value.Value.X);
            writer.Write(value.Value.Y);
            writer.Write(value.Value.Z);
        }

        public System.Numerics.Vector3? Deserialize(
            ref MessagePack.MessagePackReader reader, MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return default(System.Numerics.Vector3?);
            }

            reader.ReadArrayHeader();
            // ReadDouble also accepts the float32 values written by Serialize. Casting back to
            // float is exact for them, so a value such as 1.5f round-trips unchanged.
            var x = reader.ReadDouble();
            var y = reader.ReadDouble();
            var z = reader.ReadDouble();
            return new System.Numerics.Vector3((float)x, (float)y, (float)z);
        }
    }
}
