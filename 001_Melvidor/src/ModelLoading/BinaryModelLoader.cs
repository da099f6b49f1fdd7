/*
 * Reads a binary mesh file into a list of models, one per stored mesh, while reporting progress
 * and checking for cancellation. Load checks a header, then for each mesh reads placement floats,
 * a vertex table, a triangle table and, for one header variant, a quaternion. It then attaches
 * scale and rotation matrices to the mesh. Each static Read helper consumes a fixed number of
 * bytes from the current position, so the order of calls in Load must match the byte layout
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Loaders;

namespace ModelLoading
{

    public class BinaryModelLoader : ModelLoaderBase
    {
        /// <summary>
        /// Always false, because a model list is returned only after the whole stream has been
        /// read.
        /// </summary>
        public override bool SupportsPartialLoad
        {
            get { return false; }
        }
        /// <summary>
        /// Returns null if cancellation is requested before or during reading, and closes the
        /// stream only when it completes normally.
        /// </summary>
        public override List<Melvidor.Data.Model3> Load(System.IO.Stream stream)
        {
            long Length = stream.Length;
            var previousProgress = 0;
            if (Cts != null && Cts.IsCancellationRequested)
            {
                return null;
            }

            ReportProgress(stream.Position, stream.Length);

            var stream_1 = stream;
            var Z_SUITECode = new[] { "SOLVITEC Binary Mesh File" };
            var MyCode = "myMile";
            // The short header is read first. If it does not match, the remaining bytes of the
            // long header are appended, so both forms are compared from the same start position.
            var _magicCode = ReadString(stream_1, MyCode.Length);
            if (_magicCode != MyCode)
            {
                _magicCode += ReadString(stream_1, Z_SUITECode[0].Length - MyCode.Length);
            }
            if (!Z_SUITECode.Contains(_magicCode) && _magicCode != MyCode)
            {
                // not valid
                throw new Exception();
            }
            // The mesh count is not checked against the remaining length, but a count that runs
            // past the data fails later in ReadCount.
            var MeshCount = ReadInt32(stream_1);

            string filename = "";
            if (stream_1 is System.IO.FileStream)
            {
                filename = System.IO.Path.GetFileNameWithoutExtension((stream_1 as System.IO.FileStream).Name);
            }
            var LoadedMesh = new List<Melvidor.Data.Model3>();
            for (var MeshIndex = 0; MeshIndex < MeshCount; ++MeshIndex)
            {
                var Move = new Melvidor.Data.Point3(ReadSingle(stream_1), ReadSingle(stream_1), ReadSingle(stream_1));
                // Rotation is stored in Z, Y, X order in the data.
                var Rotate = new Melvidor.Data.Point3 { Z = ReadSingle(stream_1), Y = ReadSingle(stream_1), X = ReadSingle(stream_1) };
                var Scale = new Melvidor.Data.Point3(ReadSingle(stream_1), ReadSingle(stream_1), ReadSingle(stream_1));
                var CurrentMesh = new Melvidor.Data.Model3
                {
                    Name = $@"{filename ?? ""} - {MeshIndex + 1}",
                    Move = Move,
                    Rotate = Rotate,
                    Scale = Scale
                };
                // Each vertex record is a 4-byte index plus three 8-byte doubles, 28 bytes in all,
                // so with 280 bytes left at most 10 vertices are accepted.
                var pvCount = ReadCount(stream_1, 4 + 3 * 8);
                var pvList = new Melvidor.Data.Point3[pvCount];
                for (var pvIndex = 0; pvIndex < pvCount; ++pvIndex)
                {
                    var pvIndex_1 = ReadInt32(stream_1);
                    var x = ReadDouble(stream_1);
                    var y = ReadDouble(stream_1);
                    var z = ReadDouble(stream_1);
                    // Records may arrive in any order. A repeated index overwrites the earlier
                    // vertex, and an index that is never written keeps the array's default value.
                    if (pvIndex_1 < 0 || pvIndex_1 >= pvCount)
                    {
                        throw new System.IO.InvalidDataException();
                    }
                    pvList[pvIndex_1] = new Melvidor.Data.Point3(x, y, z);
                    if (Cts != null && Cts.IsCancellationRequested)
                    {
                        return null;
                    }
                    // This is the whole-number percent of the stream read. With a length of 2000
                    // bytes, position 30 gives 1, and a report is sent only when this value
                    // changes.
                    var progress = (int)((stream.Position * 100) / Length);
                    if (progress != previousProgress)
                    {
                        previousProgress = progress;
                        ReportProgress(stream.Position, stream.Length);
                    }
                }
                CurrentMesh.Vertices = pvList.ToList();
                // Each triangle record is three int indices plus three doubles, 36 bytes in all.
                var ptCount = ReadCount(stream_1, 3 * 4 + 3 * 8);
                // Keeps 3 * ptCount within int range for the flat index array.
                if (ptCount > int.MaxValue / 3)
                {
                    throw new System.IO.InvalidDataException();
                }
                var ptList = new int[3 * ptCount];
                for (var ptIndex = 0; ptIndex < 3 * ptCount; ptIndex += 3)
                {
                    var i = ReadInt32(stream_1);
                    var j = ReadInt32(stream_1);
                    var k = ReadInt32(stream_1);
                    // The three doubles of each triangle record are read only to move past them.
                    ReadDouble(stream_1);
                    ReadDouble(stream_1);
                    ReadDouble(stream_1);
                    ptList[ptIndex] = i;
                    ptList[ptIndex + 1] = j;
                    ptList[ptIndex + 2] = k;
                    if (Cts != null && Cts.IsCancellationRequested)
                    {
                        return null;
                    }
                    var progress = (int)((stream.Position * 100) / Length);
                    if (progress != previousProgress)
                    {
                        previousProgress = progress;
                        ReportProgress(stream.Position, stream.Length);
                    }
                }
                // Indices are passed as one flat array, three per triangle.
                CurrentMesh.AddTrianglesFromLegacy(ptList);

                Geometry.Quaternion rotationMatrix = new Geometry.Quaternion(0, 0, 0, 1);
                // The short-header format stores an explicit quaternion after the triangle table.
                // It is read as W, Z, X, Y and passed to the constructor as X, Z, W, Y.
                if (_magicCode.Equals(MyCode, StringComparison.InvariantCulture))
                {
                    var W = ReadDouble(stream_1);
                    var Z = ReadDouble(stream_1);
                    var X = ReadDouble(stream_1);
                    var Y = ReadDouble(stream_1);
                    rotationMatrix = new Geometry.Quaternion(X, Z, W, Y);
                }
                // The long-header format builds rotation from the Euler angles read earlier, each
                // reduced modulo 360 and multiplied in X, Y, Z order.
                if (_magicCode.Equals(Z_SUITECode[0], StringComparison.InvariantCulture))
                {
                    rotationMatrix = new Geometry.Quaternion(0, 0, 0, 1)
                        * Geometry.Quaternion.FromEulerAngles(CurrentMesh.Rotate.X % 360, 0, 0)
                        * Geometry.Quaternion.FromEulerAngles(0, CurrentMesh.Rotate.Y % 360, 0)
                        * Geometry.Quaternion.FromEulerAngles(0, 0, CurrentMesh.Rotate.Z % 360);
                }
                var scaleMatrix = Melvidor.Data.Matrix4.FromScale(CurrentMesh.Scale.X, CurrentMesh.Scale.Y, CurrentMesh.Scale.Z);
                var rotationMatrix_1 = Geometry.Quaternion.ToMatrix(rotationMatrix);
                // Scale is added before rotation, so the list holds them in that order.
                CurrentMesh.TransformationMatrixes.Add(scaleMatrix);
                CurrentMesh.TransformationMatrixes.Add(rotationMatrix_1);
                LoadedMesh.Add(CurrentMesh);
            }

            // This closes the stream that the caller passed in.
            stream.Close();
            return LoadedMesh;
        }

        private static string ReadString(System.IO.Stream stream, int count)
        {
            var bytes = new byte[count];
            stream.Read(bytes, 0, bytes.Length);
            return System.Text.Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// Rejects negative counts and counts whose records could not fit in the bytes left, so
        /// array sizes come from data that is actually present.
        /// </summary>
        private static int ReadCount(System.IO.Stream stream, int recordSize)
        {
            var count = ReadInt32(stream);
            if (count < 0 || count > (stream.Length - stream.Position) / recordSize)
            {
                throw new System.IO.InvalidDataException();
            }
            return count;
        }

        /// <summary>
        /// Decodes in the machine's byte order through BitConverter, as the Single and Double
        /// helpers also do.
        /// </summary>
        private static int ReadInt32(System.IO.Stream stream)
        {
            var bytes = new byte[4];
            stream.Read(bytes, 0, bytes.Length);
            return BitConverter.ToInt32(bytes, 0);
        }

        private static float ReadSingle(System.IO.Stream stream)
        {
            var bytes = new byte[4];
            stream.Read(bytes, 0, bytes.Length);
            return BitConverter.ToSingle(bytes, 0);
        }

        private static double ReadDouble(System.IO.Stream stream)
        {
            var bytes = new byte[8];
            stream.Read(bytes, 0, bytes.Length);
            return BitConverter.ToDouble(bytes, 0);
        }
    }
}
