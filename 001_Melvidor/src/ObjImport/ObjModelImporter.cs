/*
 * Parses OBJ text into a single Model3 built from triangles. Only "v" and "f" lines are used:
 * vertices are collected in file order, and each face is split into a fan of triangles whose
 * 0-based indices go into a hash set. Vertex lookup happens only after the whole stream has been
 * read, so a face may refer to a vertex that appears later. ObjLoadState holds the vertex list and
 * the cached delegates during one call of Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using l4pL5wq4xZvIPyJAV1p;
using Melvidor.Data;

namespace ObjImport
{
	public partial class ObjModelImporter : ModelImporter
	{
		private sealed partial class ObjLoadState
		{
			public ObjModelImporter Owner;

			public Func<string, int> IndexParser;

			internal int ParseIndex(string vertexString)
			{
				// OBJ indices start at 1, so 1 becomes 0 for the list lookup.
				return Owner.ParseVertexIndex(vertexString) - 1;
			}

			internal Point3[] ToVertices(TriangleIndices t)
			{
				return new Point3[]
				{
					vList[t.V1],
					vList[t.V2],
					vList[t.V3]
				};
			}
		}

		[Serializable]
		private sealed class ObjTokenFilter
		{
			public static readonly ObjTokenFilter Instance = new ObjTokenFilter();

			public static Func<string, bool> CachedFilter;

			/// <summary>
			/// Drops the "f" keyword token so that only vertex references reach the index parser.
			/// </summary>
			internal bool IsNotEndToken(string vertexString)
			{
				return vertexString != "f";
			}
		}

		public override bool IsFileBased
		{
			get
			{
				return false;
			}
		}

		public override List<Model3> Load(Stream stream)
		{
			ObjLoadState state = new ObjLoadState();
			state.Owner = this;
			state.vList = new List<Point3>();
			HashSet<TriangleIndices> hashSet = new HashSet<TriangleIndices>();
			StreamReader streamReader = new StreamReader(stream);
			// Progress is reported only twice, with 1 here and 100 after the last line.
			ReportProgress(1);
			string text;
			while ((text = streamReader.ReadLine()) != null)
			{
				if (GetCancelToken() != null && GetCancelToken().IsCancellationRequested)
				{
					return null;
				}
				string line = text.Trim().ToLower();
				if (line.Length != 0 && !line.StartsWith("#"))
				{
					// Lowercasing lets keywords such as "V" match too, and a line with no space,
					// such as a bare keyword, is skipped.
					int separatorIndex = line.IndexOf(' ', StringComparison.Ordinal);
					if (separatorIndex >= 0)
					{
						string keyword = line.Substring(0, separatorIndex);
						// Keywords such as "vn" or "vt" match neither branch and are ignored.
						if (!(keyword == "v"))
						{
							if (!(keyword == "f"))
							{
								continue;
							}
							line = line.Trim().Replace("\\", " ");
							string faceLine = line;
							char[] separator = new char[]
							{
								' '
							};
							foreach (TriangleIndices triangleIndices in CreateFanTriangles(faceLine.Split(separator, StringSplitOptions.RemoveEmptyEntries)
								.Where(ObjTokenFilter.CachedFilter ?? (ObjTokenFilter.CachedFilter = ObjTokenFilter.Instance.IsNotEndToken))
								.Select(state.IndexParser ?? (state.IndexParser = state.ParseIndex)).ToList<int>()))
							{
								// Triangles that are equal under TriangleIndices equality are
								// stored once, and the hash set does not keep file order.
								hashSet.Add(triangleIndices);
							}
						}
						else
						{
							Point3 item = ParseVertex(line.Substring(separatorIndex + 1));
							state.vList.Add(item);
						}
					}
				}
			}
			ReportProgress(100);
			streamReader.Close();
			List<Point3[]> tList = (from t in hashSet
			select state.ToVertices(t)).ToList<Point3[]>();
			Model3 model = new Model3();
			model.AddTriangles(tList);
			return new List<Model3>
			{
				model
			};
		}

		private Point3 ParseVertex(string value)
		{
			NumberFormatInfo numberFormat = CultureInfo.InvariantCulture.NumberFormat;
			Point3 result = new Point3(0.0, 0.0, 0.0);
			value = value.Trim().Replace("\\", " ");
			int spaceIndex = value.IndexOf(' ');
			if (spaceIndex < 0)
			{
				throw new Exception("Invalid .obj file - missing vector coordinates data.");
			}
			float x;
			// A token that fails to parse leaves the coordinate at 0, because TryParse sets its
			// out value to 0.
			float.TryParse(value.Substring(0, spaceIndex), NumberStyles.Float, numberFormat, out x);
			result.X = x;
			value = value.Substring(spaceIndex).Trim();
			spaceIndex = value.IndexOf(' ');
			// A vertex needs at least three tokens. Input "1 2" throws here, because no space
			// follows the y value.
			if (spaceIndex < 0)
			{
				throw new Exception("Invalid .obj file - missing vector coordinates data.");
			}
			float y;
			float.TryParse(value.Substring(0, spaceIndex), NumberStyles.Float, numberFormat, out y);
			result.Y = y;
			value = value.Substring(spaceIndex).Trim();
			spaceIndex = value.IndexOf(' ');
			float z;
			// Any fourth value after z is ignored.
			if (spaceIndex > 0)
			{
				float.TryParse(value.Substring(0, spaceIndex), NumberStyles.Float, numberFormat, out z);
			}
			else
			{
				float.TryParse(value, NumberStyles.Float, numberFormat, out z);
			}
			result.Z = z;
			return result;
		}

		private int ParseVertexIndex(string value)
		{
			// Only the part before the first slash is used, so "5/2/7" gives 5, and a non-numeric
			// part makes int.Parse throw.
			return int.Parse(value.Split(new char[]
			{
				'/'
			})[0], CultureInfo.InvariantCulture.NumberFormat);
		}

		public static List<TriangleIndices> CreateFanTriangles(List<int> indices)
		{
			List<TriangleIndices> list = new List<TriangleIndices>();
			if (indices.Count < 3)
			{
				throw new Exception("Invalid face - it can't contain less than 3 vertices");
			}
			// Fan triangulation keeps the first vertex in every triangle. For example, indices 0,
			// 1, 2, 3 give (0, 1, 2) and (0, 2, 3).
			int first = indices[0];
			int previous = indices[1];
			for (int i = 2; i < indices.Count; i++)
			{
				TriangleIndices item = new TriangleIndices
				{
					V1 = first,
					V2 = previous,
					V3 = indices[i]
				};
				previous = indices[i];
				list.Add(item);
			}
			return list;
		}
	}
}
