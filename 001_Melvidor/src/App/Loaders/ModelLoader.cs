/*
 * Parses a binary model stream into a list of Model3 objects, each with vertices, triangle faces
 * and a scale matrix followed by a rotation matrix. Load checks for one of two ASCII headers and
 * then reads a record count. For each record it reads transform floats, indexed vertices and
 * faces, then derives a rotation quaternion whose source depends on the header. Between elements
 * it checks for cancellation and reports progress. The static helpers each read one fixed-size
 * value in the machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Melvidor.Data;

namespace App.Loaders
{
	public class ModelLoader: ModelLoaders.ModelLoader
	{
		/// <summary>
		/// Always returns false, whether or not Load has run.
		/// </summary>
		public override bool IsLoaded { get { return false; } }
		public override List<Melvidor.Data.Model3> Load(System.IO.Stream stream)
		{
			var length = stream.Length;
			int oldProgress = 0;
			// If cancellation was requested before any reading, the result is null rather than an
			// empty list, so callers must treat null as cancelled.
			if (CancelToken != null && CancelToken.IsCancellationRequested)
			{
				return null;
			}
			ReportProgress(stream.Position, stream.Length);
			int newProgress;

			// Reads 12 bytes, the length of "solid ZModel". The other accepted header has 16
			// characters, so a non-matching prefix such as "solid MiniZB" gets 16 - 12 = 4 more
			// bytes appended before the second check. Any other header throws a plain Exception.
			var header = ReadASCII(stream, 12);
			var VALID_FORMAT_HEADER = new string[] { "solid ZModel" };
			var VALID_FORMAT_HEADER_2 = "solid MiniZBasic";
			if (!VALID_FORMAT_HEADER.Contains(header))
				header += ReadASCII(stream, VALID_FORMAT_HEADER_2.Length - header.Length);
			if (!VALID_FORMAT_HEADER.Contains(header) && !header.Equals(VALID_FORMAT_HEADER_2))
				throw new Exception();

			// Despite its name, this count drives the outer loop, with one Model3 built per
			// record.
			var numberOfTriangles = ReadInt(stream);
			string filename = "";
			// Only file streams supply a base name; for other streams the names become "_P1",
			// "_P2" and so on.
			if (stream is System.IO.FileStream)
				filename = System.IO.Path.GetFileNameWithoutExtension(((System.IO.FileStream)stream).Name);

			var models = new List<Melvidor.Data.Model3>();
			for (var m = 0; m < numberOfTriangles; m++)
			{
				Melvidor.Data.Point3 move = new Melvidor.Data.Point3(ReadFloat(stream), ReadFloat(stream), ReadFloat(stream));
				// The stream stores rotation as Z, Y, X. Object initializers evaluate left to
				// right, so the reads land in that order.
				Melvidor.Data.Point3 rotate = new Melvidor.Data.Point3() { Z = ReadFloat(stream), Y = ReadFloat(stream), X = ReadFloat(stream) };
				Melvidor.Data.Point3 scale = new Melvidor.Data.Point3(ReadFloat(stream), ReadFloat(stream), ReadFloat(stream));
				var model = new Melvidor.Data.Model3()
				{
					Name = string.Format("{0}_P{1}", filename ?? "", m + 1),
					Move = move,
					Rotate = rotate,
					Scale = scale
				};

				var numberOfVertices = ReadInt(stream);
				var vertices = new Melvidor.Data.Point3[numberOfVertices];
				for (var i = 0; i < numberOfVertices; i++)
				{
					// Each vertex carries its own index and is stored at that slot. Indices must
					// lie in 0..numberOfVertices-1 or the assignment throws, and slots never
					// written keep their default value.
					var index = ReadInt(stream);
					var vX = ReadDouble(stream);
					var vY = ReadDouble(stream);
					var vZ = ReadDouble(stream);
					vertices[index] = new Melvidor.Data.Point3(vX, vY, vZ);

                    if (CancelToken != null && CancelToken.IsCancellationRequested)
                    {
                        return null;
                    }

                    // Truncated percentage of the stream consumed; for example, position 512 of
                    // 2048 gives 25. Progress is reported only when this integer changes.
                    newProgress = (int)(((double)stream.Position * 100) / length);
					if (newProgress != oldProgress)
                    {
						oldProgress = newProgress;
						ReportProgress(stream.Position, stream.Length);
                    }
				}
				model.Vertices = new System.Collections.Generic.List<Melvidor.Data.Point3>(vertices);
				var numberOfFaces = ReadInt(stream);
				var faces = new int[3 * numberOfFaces];
				for (var i = 0; i < 3 * numberOfFaces; i += 3)
				{
					var vI1 = ReadInt(stream);
					var vI2 = ReadInt(stream);
					var vI3 = ReadInt(stream);
					// Each face record ends with three doubles that are read only to move past
					// them.
					ReadDouble(stream);
					ReadDouble(stream);
					ReadDouble(stream);

					faces[i] = vI1;
					faces[i + 1] = vI2;
					faces[i + 2] = vI3;

                    if (CancelToken != null && CancelToken.IsCancellationRequested)
                    {
                        return null;
                    }

                    newProgress = (int)(((double)stream.Position * 100) / length);
					if (newProgress != oldProgress)
                    {
						oldProgress = newProgress;
						ReportProgress(stream.Position, stream.Length);
                    }
				}
				// faces is a flat array of vertex-index triples, three entries per face.
				model.AddTrianglesFromLegacy(faces);

				var quat = new Quaternions.Quaternion2(0.0, 0.0, 0.0, 1.0);
				// MiniZBasic stores an explicit quaternion after the faces. Its first and third
				// components are swapped when building Quaternion2.
				if (header.Equals(VALID_FORMAT_HEADER_2, StringComparison.InvariantCulture))
                {
					var quatX = ReadDouble(stream);
					var quatY = ReadDouble(stream);
					var quatZ = ReadDouble(stream);
					var quatW = ReadDouble(stream);
					quat = new Quaternions.Quaternion2(quatZ, quatY, quatX, quatW);
				}
				// ZModel builds the rotation from the Euler angles instead, multiplying X, then Y,
				// then Z rotations onto identity, with each angle first reduced modulo 360.
				if (header.Equals(VALID_FORMAT_HEADER[0], StringComparison.InvariantCulture))
                {
					quat = new Quaternions.Quaternion2(0.0, 0.0, 0.0, 1.0);
					quat *= Quaternions.Quaternion2.FromEuler(model.Rotate.X % 360, 0.0, 0.0);
					quat *= Quaternions.Quaternion2.FromEuler(0.0, model.Rotate.Y % 360, 0.0);
					quat *= Quaternions.Quaternion2.FromEuler(0.0, 0.0, model.Rotate.Z % 360);
				}

				var scaleMatrix = Melvidor.Data.Matrix4.FromScale(model.Scale.X, model.Scale.Y, model.Scale.Z);
				var rotation = Quaternions.Quaternion2.ToMatrix(quat);
				// The scale matrix is appended first, then the rotation matrix.
				model.TransformationMatrixes.Add(scaleMatrix);
				model.TransformationMatrixes.Add(rotation);

				models.Add(model);
			}
			// Load closes the stream it was given after the last record.
			stream.Close();

			return models;
		}

		private static string ReadASCII(System.IO.Stream stream, int numberOfBytes)
		{
			byte[] header = new byte[numberOfBytes];
			stream.Read(header, 0, header.Length);
			return System.Text.Encoding.ASCII.GetString(header);
		}
		/// <summary>
		/// Each numeric helper reads a fixed width (4 bytes for int and float, 8 for double) and
		/// converts it with BitConverter.
		/// </summary>
		private static int ReadInt(System.IO.Stream stream)
		{
			byte[] bytes = new byte[4];
			stream.Read(bytes, 0, bytes.Length);
			return BitConverter.ToInt32(bytes, 0);
		}
		private static float ReadFloat(System.IO.Stream stream)
		{
			byte[] bytes = new byte[4];
			stream.Read(bytes, 0, bytes.Length);
			return BitConverter.ToSingle(bytes, 0);
		}
		private static double ReadDouble(System.IO.Stream stream)
		{
			byte[] bytes = new byte[8];
			stream.Read(bytes, 0, bytes.Length);
			return BitConverter.ToDouble(bytes, 0);
		}
	}
}
