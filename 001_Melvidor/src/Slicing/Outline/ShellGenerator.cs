/*
 * Turns a stack of sliced layer outlines into a triangle mesh shell. Extrude first offsets each
 * layer outline in place. It then tessellates the horizontal caps: the top at the last layer's
 * height plus thickness, the bottom in both windings, and, for each pair of neighbouring layers
 * whose outlines differ, the regions one covers and the other does not. Unless capsOnly is set, it
 * builds vertical wall quads by chaining matching outline edges across consecutive layers, then
 * collapses equal points into shared vertices. Outline x and y coordinates are multiplied by the
 * base-class unitScale on output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PolygonPaths;
using Geometry.OffsetExtensions;
using LayerModel;
using LibTessDotNet.Double;
using LongGeometry;
using MeshGeneration;
using MeshModel;
using FillRule = Clipper2Lib.FillRule;
using PolygonSets;
using Melvidor.Data;
using PolygonComparer = PolygonGeometry.PolygonExtensions.PolygonSetComparer;
using PolygonMath = PolygonGeometry.PolygonExtensions;
using PolygonOps = Geometry.Polygons.PolygonExtensions;

namespace Slicing.Outline;

public class ShellGenerator : Extruder
{
	public override MeshData2 Extrude(List<LayerData> layers, float simplifyDistance, float simplifyOffset, double thickness, bool capsOnly = false)
	{
		MeshData2 mesh = new MeshData2();
		// A null list returns an empty mesh; otherwise at least one layer is needed, because the
		// cap step indexes the first and last entries.
		if (layers == null)
		{
			return mesh;
		}
		// Replaces each LayerData.Outline, so the caps, the walls and the caller all see the
		// offset outlines.
		SimplifyLayers(layers, simplifyDistance, simplifyOffset);
		AddHorizontalSurfaces(layers, thickness, mesh);
		if (!capsOnly)
		{
			AddWalls(layers, thickness, mesh);
			// Merging runs only together with the walls; with capsOnly the cap surfaces keep their
			// separate vertex copies.
			mesh = MergeDuplicateVertices(mesh);
		}
		return mesh;
	}

	private void AddHorizontalSurfaces(List<LayerData> layers, double thickness, MeshData2 mesh)
	{
		PolygonComparer comparer = new PolygonComparer();
		Tess top = CreateTessellation(layers[layers.Count - 1].Outline);
		AppendSurface(top, layers[layers.Count - 1].LayerHeight + (float)thickness, mesh, flip: false);
		Tess bottom = CreateTessellation(layers[0].Outline);
		// The bottom is appended twice, reversed and then forward, so it has triangles facing both
		// ways, each set with its own vertex copies.
		AppendSurface(bottom, layers[0].LayerHeight, mesh, flip: true);
		AppendSurface(bottom, layers[0].LayerHeight, mesh, flip: false);
		for (int i = layers.Count - 1; i >= 1; i--)
		{
			LayerData upper = layers[i];
			LayerData lower = layers[i - 1];
			if (!comparer.Equals(upper.Outline, lower.Outline))
			{
				// Area in the upper outline but not below it is an overhang whose underside faces
				// down, so its winding is flipped.
				Tess overhang = CreateTessellation(PolygonOps.Difference(upper.Outline, lower.Outline, FillRule.NonZero));
				AppendSurface(overhang, upper.LayerHeight, mesh, flip: true);
				// Area the lower layer covers but the upper does not is a ledge seen from above,
				// placed at the upper layer's height with normal winding.
				Tess step = CreateTessellation(PolygonOps.Difference(lower.Outline, upper.Outline, FillRule.NonZero));
				AppendSurface(step, upper.LayerHeight, mesh);
			}
		}
	}

	private void AppendSurface(Tess tess, float z, MeshData2 mesh, bool flip = false)
	{
		// The offset is the mesh's point count before appending, so the surface's triangle indices
		// point at the positions its points will occupy after AddRange.
		MeshData2 surface = BuildSurface(tess, z, mesh.GetPoints().Count, flip);
		mesh.GetPoints().AddRange(surface.GetPoints());
		mesh.GetTriangles().AddRange(surface.GetTriangles());
	}

	private static Tess CreateTessellation(PolygonSet polygons)
	{
		Tess tess = new Tess();
		if (polygons != null)
		{
			foreach (Polygon2 polygon in polygons)
			{
				// Each LongPair becomes a contour vertex with Z left at zero.
				IEnumerable<ContourVertex> contour = polygon.Select((LongPair p) => new ContourVertex
				{
					Position = new Vec3
					{
						X = p.First,
						Y = p.Second
					}
				});
				tess.AddContour(contour.ToArray());
			}
		}
		// Even-odd filling treats a contour nested inside another as a hole, whatever its
		// direction.
		tess.Tessellate(WindingRule.EvenOdd);
		return tess;
	}

	private List<Point3> ToPoints(float z, Tess tess)
	{
		List<Point3> list = new List<Point3>(tess.VertexCount);
		for (int i = 0; i < tess.VertexCount; i++)
		{
			// Only x and y are scaled by unitScale; z is used as given.
			list.Add(new Point3(tess.Vertices[i].Position.X * unitScale, tess.Vertices[i].Position.Y * unitScale, z));
		}
		return list;
	}

	private void AddWalls(List<LayerData> layers, double thickness, MeshData2 mesh, double tolerance = 0.01)
	{
		Dictionary<int, List<WallSegment>> segments = new Dictionary<int, List<WallSegment>>();
		for (int i = 0; i < layers.Count; i++)
		{
			segments.Add(i, new List<WallSegment>());
		}
		// The tolerance is scaled into outline units and then compared against squared endpoint
		// distances.
		double maxDistance = tolerance * unitScale;
		for (int j = 0; j < layers.Count; j++)
		{
			for (int k = 0; k < layers[j].Outline.Count; k++)
			{
				for (int l = 0; l < layers[j].Outline[k].Count; l++)
				{
					bool matched = false;
					if (j > 0)
					{
						List<WallSegment> previous = segments[j - 1];
						for (int m = 0; m < previous.Count; m++)
						{
							LongPair start = layers[j].Outline[k][l];
							// The last vertex pairs with the first, so the closing edge of each
							// outline is included.
							LongPair end = ((l == layers[j].Outline[k].Count - 1) ? layers[j].Outline[k][0] : layers[j].Outline[k][l + 1]);
							// A previous segment matches if its endpoints lie near this edge's
							// endpoints in the same order or reversed.
							if ((PolygonMath.SquaredDistanceTo(previous[m].GetStart(), start) < maxDistance && PolygonMath.SquaredDistanceTo(previous[m].GetEnd(), end) < maxDistance) || (PolygonMath.SquaredDistanceTo(previous[m].GetEnd(), start) < maxDistance && PolygonMath.SquaredDistanceTo(previous[m].GetStart(), end) < maxDistance))
							{
								// Example: three layers at heights 0, 0.2 and 0.4 with the same
								// square and base thickness t. Each edge is created at layer 0
								// with thickness t, grows to t + 0.2 at layer 1 and to t + 0.4 at
								// layer 2, and ends up as one quad from z = 0 to z = t + 0.4.
								previous[m].Thickness += layers[j].LayerHeight - layers[j - 1].LayerHeight;
								segments[j].Add(previous[m]);
								// Moving the segment into this layer's list stops a later edge of
								// the same layer from extending it again. Segments left behind
								// stay in their own layer's list and are emitted from there.
								previous.RemoveAt(m);
								matched = true;
								break;
							}
						}
					}
					if (!matched)
					{
						LongPair next = ((l == layers[j].Outline[k].Count - 1) ? layers[j].Outline[k][0] : layers[j].Outline[k][l + 1]);
						// An unmatched edge starts a new segment at this layer's height with the
						// base thickness; its endpoints stay fixed as later layers extend it.
						WallSegment segment = new WallSegment(layers[j].Outline[k][l], next, layers[j].LayerHeight, thickness);
						segments[j].Add(segment);
					}
				}
			}
		}
		foreach (KeyValuePair<int, List<WallSegment>> item in segments)
		{
			for (int n = 0; n < item.Value.Count; n++)
			{
				mesh.GetPoints().Add(new Point3(item.Value[n].GetStart().First * unitScale, item.Value[n].GetStart().Second * unitScale, item.Value[n].GetHeight()));
				mesh.GetPoints().Add(new Point3(item.Value[n].GetEnd().First * unitScale, item.Value[n].GetEnd().Second * unitScale, item.Value[n].GetHeight()));
				mesh.GetPoints().Add(new Point3(item.Value[n].GetStart().First * unitScale, item.Value[n].GetStart().Second * unitScale, item.Value[n].GetHeight() + item.Value[n].Thickness));
				mesh.GetPoints().Add(new Point3(item.Value[n].GetEnd().First * unitScale, item.Value[n].GetEnd().Second * unitScale, item.Value[n].GetHeight() + item.Value[n].Thickness));
				// The four points are bottom-start, bottom-end, top-start and top-end, in that
				// order; the two triangles split this quad along the diagonal from bottom-end to
				// top-start.
				TriangleIndices lowerTriangle = new TriangleIndices(mesh.GetPoints().Count - 4, mesh.GetPoints().Count - 3, mesh.GetPoints().Count - 2);
				TriangleIndices upperTriangle = new TriangleIndices(mesh.GetPoints().Count - 1, mesh.GetPoints().Count - 2, mesh.GetPoints().Count - 3);
				mesh.GetTriangles().Add(lowerTriangle);
				mesh.GetTriangles().Add(upperTriangle);
			}
		}
	}

	private MeshData2 BuildSurface(Tess tess, float z, int offset = 0, bool flip = false)
	{
		// An empty tessellation produces an empty surface, so AppendSurface adds nothing.
		if (tess.ElementCount == 0)
		{
			return new MeshData2();
		}
		List<Point3> points = ToPoints(z, tess);
		List<TriangleIndices> triangles = GetTriangleIndices(offset, tess, flip);
		return new MeshData2(points, triangles);
	}

	private List<TriangleIndices> GetTriangleIndices(int offset, Tess tess, bool flip = false)
	{
		List<TriangleIndices> list = new List<TriangleIndices>();
		for (int i = 0; i < tess.ElementCount; i++)
		{
			// Elements holds three vertex indices per triangle; flipping swaps the first and third
			// index, which reverses the winding and the facing.
			int first = (flip ? (tess.Elements[i * 3 + 2] + offset) : (tess.Elements[i * 3] + offset));
			int last = (flip ? (tess.Elements[i * 3] + offset) : (tess.Elements[i * 3 + 2] + offset));
			list.Add(new TriangleIndices(first, tess.Elements[i * 3 + 1] + offset, last));
		}
		return list;
	}

	private MeshData2 MergeDuplicateVertices(MeshData2 mesh)
	{
		Point3[] points = mesh.GetPoints().ToArray();
		Dictionary<Point3, int> newIndexOf = new Dictionary<Point3, int>();
		List<int> firstOccurrences = new List<int>();
		int[] indexMap = new int[points.Length];
		// Points are grouped by exact equality as dictionary keys. Example: points [A, B, A, C]
		// give indexMap [0, 1, 0, 2] and unique points [A, B, C].
		for (int i = 0; i < points.Length; i++)
		{
			if (!newIndexOf.ContainsKey(points[i]))
			{
				newIndexOf.Add(points[i], firstOccurrences.Count);
				indexMap[i] = firstOccurrences.Count;
				firstOccurrences.Add(i);
			}
			else
			{
				indexMap[i] = newIndexOf[points[i]];
			}
		}
		Point3[] uniquePoints = new Point3[firstOccurrences.Count];
		for (int j = 0; j < firstOccurrences.Count; j++)
		{
			int index = firstOccurrences[j];
			uniquePoints[j] = points[index];
		}
		// Each triangle's three indices are rewritten through indexMap, then both mesh lists are
		// cleared and refilled with the remapped triangles and the unique points.
		List<TriangleIndices> triangles = new List<TriangleIndices>(mesh.GetTriangles());
		for (int k = 0; k < mesh.GetTriangles().Count; k++)
		{
			triangles[k].V1 = indexMap[mesh.GetTriangles()[k].V1];
			triangles[k].V2 = indexMap[mesh.GetTriangles()[k].V2];
			triangles[k].V3 = indexMap[mesh.GetTriangles()[k].V3];
		}
		mesh.GetTriangles().Clear();
		mesh.GetPoints().Clear();
		mesh.GetTriangles().AddRange(triangles);
		mesh.GetPoints().AddRange(uniquePoints);
		return mesh;
	}

	private void SimplifyLayers(List<LayerData> layers, float simplifyDistance, float simplifyOffset)
	{
		// Each iteration reads and writes only layers[i].Outline, so iterations touch no shared
		// state.
		Parallel.For(0, layers.Count, delegate (int i)
		{
			layers[i].Outline = GeometryExtensions.OffsetBy(layers[i].Outline, simplifyDistance * 1E+07f, simplifyOffset * 1E+07f, false);
		});
	}

	/// <summary>
	/// A vertical wall strip for one outline edge: endpoints in outline units, base height, and
	/// Thickness as the vertical extent, which grows each time the edge reappears in the next
	/// layer.
	/// </summary>
	private class WallSegment
	{
		private LongPair start;

		private LongPair end;

		private double height;

		private double thickness;

		public LongPair GetStart()
		{
			return start;
		}

		public void SetStart(LongPair value)
		{
			start = value;
		}

		public LongPair GetEnd()
		{
			return end;
		}

		public void SetEnd(LongPair value)
		{
			end = value;
		}

		public double GetHeight()
		{
			return height;
		}

		public void SetHeight(double value)
		{
			height = value;
		}

		public double Thickness
		{
			get
			{
				return thickness;
			}
			set
			{
				thickness = value;
			}
		}

		public WallSegment(LongPair start, LongPair end, double height, double thickness)
		{
			SetStart(start);
			SetEnd(end);
			SetHeight(height);
			Thickness = thickness;
		}
	}
}
