/*
 * Represents one support point with its kind and optional anchor, serialised by MessagePack under
 * keys 0 to 2. It also writes a list of parts as text lines. That text is built in parallel chunks
 * and appended in chunk order, so the lines keep the input order.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text;
using MessagePack;
using NullableVector3Formatters;
using StringResources;
using Vector3Formatters;

namespace SupportModels
{
    [MessagePackObject]
    public class SupportPart
    {
        public SupportPart(PartKind supportType, Vector3 point, Vector3? anchor = null)
        {
            Id = Guid.NewGuid();
            SupportType = supportType;
            Point = point;
            Anchor = anchor;
        }

        [Key(0)] public PartKind SupportType { get; }

        [Key(1)]
        [MessagePackFormatter(typeof(Vector3Formatter))]
        public Vector3 Point { get; internal set; }

        [Key(2)]
        [MessagePackFormatter(typeof(NullableVector3Formatter))]
        public Vector3? Anchor { get; }

        /// <summary>
        /// The Id is excluded from serialisation and is assigned a new Guid in the constructor.
        /// </summary>
        [IgnoreMember]
        public Guid Id { get; }

        public override string ToString()
        {
            return $"Type: {SupportType}, Point: {Point},Point2: {Anchor}";
        }

        public static void AppendPartsTo(IList<SupportPart> parts, StringBuilder builder)
        {
            builder.Append("SupportPart");
            var processorCount = Environment.ProcessorCount;
            var list = new List<char>[processorCount];
            // Parts are split into one contiguous chunk per processor. For example, 10 parts on 4
            // processors give chunks of 3: [0,3), [3,6), [6,9) and [9,10).
            var part = (int) Math.Ceiling(parts.Count / (float) processorCount);
            System.Threading.Tasks.Parallel.For(0, processorCount, i =>
            {
                var start = part * i;
                var end = start + part;
                // Chunks past the end come out empty. With 2 parts on 4 processors, chunks 2 and 3
                // start at or beyond the clamped end, so their loops never run.
                if (end > parts.Count)
                {
                    end = parts.Count;
                }

                // Each worker fills its own list and its own array slot, so no locking is needed.
                var chars = new List<char>();
                for (; start < end; start++)
                {
                    var supportPart = parts[start];
                    var x = supportPart.Point.X.ToString(StringTable.GetMessage(32500)) + ";";
                    var y = supportPart.Point.Y.ToString(StringTable.GetMessage(32500)) + ";";
                    var z = supportPart.Point.Z.ToString(StringTable.GetMessage(32500)) + ";";
                    var kind = (int) supportPart.SupportType + ";";
                    var id = StringTable.GetMessage(58736) + supportPart.Id + StringTable.GetMessage(58736);
                    // A line holds the prefix, then X;Y;Z; and the numeric kind followed by ;,
                    // then the Id wrapped in a table string, then a newline.
                    chars.AddRange("SupportPart");
                    chars.AddRange(x);
                    chars.AddRange(y);
                    chars.AddRange(z);
                    chars.AddRange(kind);
                    chars.AddRange(id);
                    chars.AddRange(Environment.NewLine);
                }

                list[i] = chars;
            });
            foreach (var range in list)
            {
                builder.Append(range.ToArray());
            }

            // Drops the last character written before End is appended.
            builder.Length--;
            builder.Append("End");
        }
    }
}
