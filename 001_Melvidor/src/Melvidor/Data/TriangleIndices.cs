using MessagePack;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;

namespace Melvidor.Data
{
    /// <summary>
    /// Holds three integer positions into a shared vertex array for one triangle. ProtoMember
    /// numbers and MessagePack keys fix the wire layout, so reordering or renumbering them breaks
    /// previously serialized data.
    /// </summary>
    [Serializable]
    [ProtoContract, MessagePackObject(false)]
    public class TriangleIndices
    {
        /// <summary>
        /// Index of first vertex
        /// </summary>
        [ProtoMember(1)]
        [Key(0)]
        public int V1
        {
            get;
            set;
        }
        /// <summary>
        /// Index of second vertex
        /// </summary>
        [ProtoMember(2)]
        [Key(1)]
        public int V2
        {
            get;
            set;
        }
        /// <summary>
        /// Index of third vertex
        /// </summary>

        [ProtoMember(3)]
        [Key(2)]
        public int V3
        {
            get;
            set;
        }
        /// <summary>
        /// Empty constructor. Sets all values to zero.
        /// </summary>
        public TriangleIndices()
        {

        }

        /// <summary>
        /// Creates new instance of class
        /// </summary>
        /// <param name="v1">first vertex index</param>
        /// <param name="v2">second vertex index</param>
        /// <param name="v3">third vertex index</param>
        public TriangleIndices(int v1, int v2, int v3)
        {
            V1 = v1;
            V2 = v2;
            V3 = v3;
        }

        /// <summary>
        /// Returns the three vertex indices as a list
        /// </summary>
        /// <returns>vertex indices</returns>
        public List<int> Vertices()
        {
            return new List<int> { V1, V2, V3 };
        }

        /// <summary>
        /// [EXPERIMENTAL] - creates a copy of current instance
        /// </summary>
        /// <returns>Clone of current one</returns>
        public TriangleIndices Clone()
        {
            return new TriangleIndices(this.V1, this.V2, this.V3);
        }

        /// <summary>
        /// [EXPERIMENTAL] Compares two instances
        /// </summary>
        /// <param name="obj">Instance to compare</param>
        /// <returns>true, if equal, false if no</returns>
        public override bool Equals(object obj)
        {
            // Any non-TriangleIndices argument, including null, compares unequal. Order matters:
            // {0,1,2} and {1,2,0} are different instances here.
            if (!(obj is TriangleIndices))
                return false;

            var other = (TriangleIndices)obj;

            return this.V1 == other.V1 &&
                   this.V2 == other.V2 &&
                   this.V3 == other.V3;
        }

        /// <summary>
        /// Returns hashCode for instance
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // The hash is a plain sum, so permutations such as {0,1,2} and {2,1,0} share hash 3;
            // this stays consistent with Equals because equal instances always have equal sums.
            return this.V1.GetHashCode() + this.V2.GetHashCode() + this.V3.GetHashCode();
        }

        public override string ToString()
        {
            return $"{{ {V1}, {V2}, {V3} }}";
        }

        /// <summary>
        /// extracts indices to plain array
        /// </summary>
        /// <param name="indices">indices to extract</param>
        /// <returns>plain array containing raw vertices indices into main array</returns>
        public static int[] IndicesToArray(List<TriangleIndices> indices)
        {
            var count = indices.Count;
            // Output is flat, three ints per triangle: triangle i occupies slots 3i, 3i+1 and
            // 3i+2. For example, two triangles give a length of 6.
            var result = new int[count * 3];
            for (var i = 0; i < count; i++)
            {
                result[i * 3] = indices[i].V1;
                result[i * 3 + 1] = indices[i].V2;
                result[i * 3 + 2] = indices[i].V3;
            }
            return result;
        }

        /// <summary>
        /// [EXPERIMENTAL] Serializes indices via string
        /// </summary>
        /// <param name="indices">List of indices to serialize</param>
        /// <param name="builder">StringBuilder to appending to</param>
        public static void IndicesToString(IEnumerable<TriangleIndices> indices, StringBuilder builder)
        {
            builder.Append("{ ");
            foreach (var t in indices)
            {
                builder.Append(t.V1);
                builder.Append(",");
                builder.Append(t.V2);
                builder.Append(",");
                builder.Append(t.V3);
                builder.Append(",");
            }
            // Drops the trailing comma after the last index. For an empty sequence it removes the
            // space of "{ " instead, giving "{ }".
            builder.Remove(builder.Length - 1, 1);
            builder.Append(" }");
        }

        /// <summary>
        /// extracts indices from array
        /// </summary>
        /// <param name="indicesArray">array from which data will be extracted</param>
        /// <returns>TriangleIndices list</returns>
        public static List<TriangleIndices> IndicesFromArray(int[] indicesArray)
        {
            var arrayLen = indicesArray.Length;
            List<TriangleIndices> indices = new List<TriangleIndices>(arrayLen / 3);
            // The input length is expected to be a multiple of 3. A leftover of one or two ints
            // makes the i+1 or i+2 read go past the end and throw.
            for (int i = 0; i < arrayLen; i += 3)
            {
                indices.Add(new TriangleIndices(indicesArray[i], indicesArray[i + 1], indicesArray[i + 2]));
            }
            return indices;
        }
    }
}
