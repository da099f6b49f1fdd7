/*
 * Reads a binary model stream into a list of Model3 objects, one per stored model, reporting
 * progress and checking for cancellation along the way. After the header check and a model count,
 * each model supplies float move, rotate and scale triples, then an indexed vertex table, then a
 * triangle table and, in the current format only, a rotation quaternion. A scale matrix and then a
 * rotation matrix are appended to each model's TransformationMatrixes, in that order. All numbers
 * are converted with BitConverter, so they follow the machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using l4pL5wq4xZvIPyJAV1p;
using Melvidor.Data;
using PSD3ut5FD4D6puG7kF2;

namespace BinaryImport
{
	public class BinaryModelImporter : ModelImporter
	{
		public override bool IsFileBased
		{
			get
			{
				return false;
			}
		}

		public override List<Model3> Load(Stream stream)
		{
			long length = stream.Length;
			int lastPercent = 0;
			// A cancelled load returns null rather than a partial list, and the same check repeats
			// inside both per-element loops.
			if (GetCancelToken() != null && GetCancelToken().IsCancellationRequested)
			{
				return null;
			}
			ReportProgress(stream.Position, stream.Length);
			Stream input = stream;
			// The current header is the first 10 bytes, read as ASCII; the legacy header is longer.
			string header = ReadAscii(input, 10);
			string[] legacyHeaders = new string[]
			{
				"MagicsTP 00112233445566778899AABBCCDDEEFF"
			};
			string currentHeader = "MagicsV_02";
			// When the first 10 bytes are a prefix of the legacy header, the rest of that header
			// is read so that the full string can be compared; any other header throws.
			if (!header.Equals(currentHeader) && legacyHeaders[0].StartsWith(header, StringComparison.Ordinal))
			{
				header += ReadAscii(input, legacyHeaders[0].Length - header.Length);
			}
			if (!legacyHeaders.Contains(header) && !header.Equals(currentHeader))
			{
				throw new Exception();
			}
			int modelCount = ReadInt32(input);
			string baseName = "";
			if (input is FileStream)
			{
				baseName = Path.GetFileNameWithoutExtension(((FileStream)input).Name);
			}
			List<Model3> list = new List<Model3>();
			for (int i = 0; i < modelCount; i++)
			{
				Point3 move = new Point3((double)ReadSingle(input), (double)ReadSingle(input), (double)ReadSingle(input));
				// Rotation angles are stored in Z, Y, X order and are assigned in that order.
				Point3 rotate = new Point3
				{
					Z = ReadSingle(input),
					Y = ReadSingle(input),
					X = ReadSingle(input)
				};
				Point3 scale = new Point3((double)ReadSingle(input), (double)ReadSingle(input), (double)ReadSingle(input));
				Model3 model = new Model3
				{
					Name = string.Format("{0}_{1}", baseName ?? "", i + 1),
					Move = move,
					Rotate = rotate,
					Scale = scale
				};
				int vertexCount = ReadInt32(input);
				// Each vertex record is 28 bytes (a 4-byte index and three 8-byte doubles), so a
				// count larger than the remaining bytes divided by 28 cannot fit and is rejected
				// before the array is allocated.
				if (vertexCount < 0 || vertexCount > (length - input.Position) / 28L)
				{
					throw new Exception();
				}
				Point3[] vertices = new Point3[vertexCount];
				for (int j = 0; j < vertexCount; j++)
				{
					int vertexIndex = ReadInt32(input);
					double x = ReadDouble(input);
					double y = ReadDouble(input);
					double z = ReadDouble(input);
					if (vertexIndex < 0 || vertexIndex >= vertexCount)
					{
						throw new Exception();
					}
					// Vertices are placed by their stored index, not by the order in which they
					// are read.
					vertices[vertexIndex] = new Point3(x, y, z);
					if (GetCancelToken() != null && GetCancelToken().IsCancellationRequested)
					{
						return null;
					}
					// Progress is reported only when the whole percent changes. For example, a
					// length of 1000 at position 505 gives 50, and nothing more is sent until the
					// position reaches 510.
					int percent = (int)(input.Position * 100L / length);
					if (percent != lastPercent)
					{
						lastPercent = percent;
						ReportProgress(input.Position, input.Length);
					}
				}
				model.Vertices = vertices.ToList<Point3>();
				int triangleCount = ReadInt32(input);
				// Triangle records are 36 bytes (three int indices plus three doubles), and the
				// int.MaxValue / 3 bound keeps 3 * triangleCount from overflowing the array size.
				if (triangleCount < 0 || triangleCount > int.MaxValue / 3 || triangleCount > (length - input.Position) / 36L)
				{
					throw new Exception();
				}
				int[] indices = new int[3 * triangleCount];
				for (int k = 0; k < 3 * triangleCount; k += 3)
				{
					int firstIndex = ReadInt32(input);
					int secondIndex = ReadInt32(input);
					int thirdIndex = ReadInt32(input);
					// The three doubles after each triangle's indices are read and dropped only to
					// advance the stream.
					ReadDouble(input);
					ReadDouble(input);
					ReadDouble(input);
					indices[k] = firstIndex;
					indices[k + 1] = secondIndex;
					indices[k + 2] = thirdIndex;
					if (GetCancelToken() != null && GetCancelToken().IsCancellationRequested)
					{
						return null;
					}
					int percent = (int)(input.Position * 100L / length);
					if (percent != lastPercent)
					{
						lastPercent = percent;
						ReportProgress(input.Position, input.Length);
					}
				}
				model.AddTrianglesFromLegacy(indices);
				Quaternion rotation = new Quaternion(0.0, 0.0, 0.0, 1.0);
				if (header.Equals(currentHeader, StringComparison.InvariantCulture))
				{
					double firstComponent = ReadDouble(input);
					double secondComponent = ReadDouble(input);
					double thirdComponent = ReadDouble(input);
					double fourthComponent = ReadDouble(input);
					// The first three stored components go into the Quaternion constructor in
					// reverse order, and the fourth stays last.
					rotation = new Quaternion(thirdComponent, secondComponent, firstComponent, fourthComponent);
				}
				if (header.Equals(legacyHeaders[0], StringComparison.InvariantCulture))
				{
					rotation = new Quaternion(0.0, 0.0, 0.0, 1.0);
					// Legacy data carries no quaternion, so one is built from the Euler angles,
					// each reduced modulo 360 and applied X, then Y, then Z.
					rotation *= Quaternion.Rxer8PwhSBR(model.Rotate.X % 360.0, 0.0, 0.0);
					rotation *= Quaternion.Rxer8PwhSBR(0.0, model.Rotate.Y % 360.0, 0.0);
					rotation *= Quaternion.Rxer8PwhSBR(0.0, 0.0, model.Rotate.Z % 360.0);
				}
				Matrix4 scaleMatrix = Matrix4.FromScale(model.Scale.X, model.Scale.Y, model.Scale.Z);
				Matrix4 rotationMatrix = Quaternion.ToMatrix(rotation);
				model.TransformationMatrixes.Add(scaleMatrix);
				model.TransformationMatrixes.Add(rotationMatrix);
				list.Add(model);
			}
			// The input stream is closed once every model has been read.
			input.Close();
			return list;
		}

		/// <summary>
		/// Each reader helper fills a new buffer of fixed size and converts it from offset 0.
		/// </summary>
		private static string ReadAscii(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			stream.Read(buffer, 0, buffer.Length);
			return Encoding.ASCII.GetString(buffer);
		}

		private static int ReadInt32(Stream stream)
		{
			byte[] buffer = new byte[4];
			stream.Read(buffer, 0, buffer.Length);
			return BitConverter.ToInt32(buffer, 0);
		}

		private static float ReadSingle(Stream stream)
		{
			byte[] buffer = new byte[4];
			stream.Read(buffer, 0, buffer.Length);
			return BitConverter.ToSingle(buffer, 0);
		}

		private static double ReadDouble(Stream stream)
		{
			byte[] buffer = new byte[8];
			stream.Read(buffer, 0, buffer.Length);
			return BitConverter.ToDouble(buffer, 0);
		}
	}
}
