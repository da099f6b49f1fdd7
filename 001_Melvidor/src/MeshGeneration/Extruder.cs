/*
 * Turns 2D polygon layers into triangle meshes. Extrude walks the layers and calls
 * TessellateContour for each one, appending its points and triangles to one MeshData2. It passes
 * the running point count so that each part's triangle indices point past the points already
 * collected. TessellateContour offsets the outline and triangulates it with LibTessDotNet; unless
 * FlatTop is set, it also adds a second copy of the vertices, side walls along the boundary edges
 * and a reversed cap. SweepAlongPath separately builds bands between pairs of 16-point circles
 * taken from a SupportSpec.
 */
using App.CircleGeometry;
using PolygonPaths;
using Geometry.OffsetExtensions;
using LayerModel;
using LibTessDotNet.Double;
using MeshGeneration.Internal;
using MeshModel;
using PolygonSets;
using Slicing.Support;
using System.Collections.Generic;
using Melvidor.Data;


namespace MeshGeneration
{
    public class Extruder
    {
        /// <summary>
        /// Scale from polygon coordinates to output coordinates: a polygon X of 10000000 becomes
        /// 1.0 in the mesh.
        /// </summary>
        protected readonly double unitScale = 0.0000001;

        /// <summary>
        /// Returns an empty mesh for null Parts, and each layer's LayerHeight is passed on as
        /// z_Bottom.
        /// </summary>
        public virtual MeshData2 Extrude(List<LayerData> Parts, float ArcX, float ArcY, double z_Shift, bool FlatTop = false)
        {
            MeshData2 results = new MeshData2();

            if (Parts == null)
            {
                return results;
            }

            foreach (LayerData part in Parts)
            {
                // base_index is the number of points already collected, so with 12 points present
                // the part's local index 0 becomes 12.
                MeshData2 tmp_results = TessellateContour(part.Outline, part.LayerHeight, ArcX, ArcY, z_Shift, results.GetPoints().Count, FlatTop);
                results.GetPoints().AddRange(tmp_results.GetPoints());
                results.GetTriangles().AddRange(tmp_results.GetTriangles());
            }

            return results;
        }

        public MeshData2 TessellateContour( 
            PolygonSet parts, 
            float z_Bottom,
            float ArcX, 
            float ArcY, 
            double z_Shift, 
            int base_index = 0, 
            bool FlatTop = false)
        {
            // An empty set yields an empty mesh before any offsetting or tessellation.
            if (parts.Count == 0)
            {
                return new MeshData2();
            }

            // The factor 10000000 is the inverse of unitScale, so ArcX and ArcY are given in
            // output units and converted here to polygon units.
            parts = GeometryExtensions.OffsetBy(parts, ArcX * 10000000, ArcY * 10000000, false);
            Tess tess = new Tess();

            foreach (Polygon2 poly in parts)
            {
                ContourVertex[] contour = new ContourVertex[poly.Count];
                for (int i = 0; i < poly.Count; i++)
                {
                    contour[i].Position = new Vec3 { X = poly[i].X, Y = poly[i].Y };
                }
                tess.AddContour(contour);
            }
            // EvenOdd fills regions covered an odd number of times, so a contour inside another
            // becomes a hole. Polygon size 3 makes every element a triangle, leaving
            // 3*ElementCount indices in Elements.
            tess.Tessellate(WindingRule.EvenOdd, ElementType.Polygons, 3);
            // Points 0..VertexCount-1 sit at z_Bottom + z_Shift. Without FlatTop, their copies at
            // VertexCount..2*VertexCount-1 sit at z_Bottom, so each vertex's copy is its index
            // plus VertexCount.
            List<Point3> ret_points = new List<Point3>(tess.VertexCount * (FlatTop?1:2));
            for (int i = 0; i < tess.VertexCount; i++)
            {
                ret_points.Add(new Point3(
                    tess.Vertices[i].Position.X * unitScale,
                    tess.Vertices[i].Position.Y * unitScale,
                    z_Bottom + z_Shift));
            }
            if (!FlatTop)
                for (int i = 0; i < tess.VertexCount; i++)
                {
                    ret_points.Add(new Point3(
                     tess.Vertices[i].Position.X * unitScale,
                     tess.Vertices[i].Position.Y * unitScale,
                     (double)z_Bottom));
                }
            List<TriangleIndices> triangles = new List<TriangleIndices>();
            HashSet<UndirectedEdge> Edges = new HashSet<UndirectedEdge>();
            for (int i = 0; i < tess.ElementCount; i++)
            {
                // Cap triangles keep the tessellator's vertex order and are shifted only by
                // base_index.
                triangles.Add(new TriangleIndices(tess.Elements[i * 3] + base_index, tess.Elements[i * 3 + 1] + base_index, tess.Elements[i * 3 + 2] + base_index));

                if (!FlatTop)
                    for (int j = 0; j < 3; j++)
                    {
                        int next_point = j == 2 ? 0 : j + 1;

                        UndirectedEdge edg = new UndirectedEdge(tess.Elements[i * 3 + j], tess.Elements[i * 3 + next_point]);
                        // Toggling keeps only edges seen an odd number of times: an edge shared by
                        // two triangles is added and then removed, so only outline edges remain.
                        // Indices here are tessellator indices without base_index.
                        if (Edges.Contains(edg)) Edges.Remove(edg);
                        else Edges.Add(edg);
                    }
            }
            // Each remaining edge gets a quad of two triangles joining the two vertex layers. With
            // VertexCount 4, base_index 10 and edge (1,2), the triangles are (15,12,11) and
            // (12,15,16).
            if (!FlatTop)
                foreach (UndirectedEdge edge in Edges)
                {
                    triangles.Add(new TriangleIndices(edge.First + tess.VertexCount + base_index, edge.Second + base_index, edge.First + base_index));
                    triangles.Add(new TriangleIndices(edge.Second + base_index, edge.First + tess.VertexCount + base_index, edge.Second + tess.VertexCount + base_index));
                }
            // The second cap lists each triangle's indices in reverse order, so its winding is
            // opposite to the first cap's.
            if (!FlatTop)
                for (int i = 0; i < tess.ElementCount; i++)
                {
                    triangles.Add(new TriangleIndices(tess.Elements[i * 3 + 2] + tess.VertexCount + base_index, tess.Elements[i * 3 + 1] + tess.VertexCount + base_index, tess.Elements[i * 3] + tess.VertexCount + base_index));
                }

            return new MeshData2(ret_points, triangles);
        }

        public MeshData2 SweepAlongPath(
            SupportSpec edgesWith
            )
        {
            // Each ring has this many points, and the index arithmetic below depends on that
            // count.
            int mPatchCount = 16;
            List<Point3> points = new List<Point3>();
            List<TriangleIndices> triangles = new List<TriangleIndices>();

            // Kind is read in pairs (0,1), (2,3) and so on; with an odd count the last entry is
            // not used. Each pair forms its own band, with no triangles linking it to the next
            // pair.
            for (int i = 1; i < edgesWith.Kind.Count; i += 2)
            {
                // The ring built from Kind[i] is added first, so it occupies indices firstRingStart..firstRingStart+15,
                // and the ring from Kind[i-1] follows at secondRingStart.
                Polygon2 coord_i = CircleMath.BuildCirclePoints(edgesWith.Kind[i], edgesWith.Height, mPatchCount);
                Polygon2 coord_i_1 = CircleMath.BuildCirclePoints(edgesWith.Kind[i - 1], edgesWith.Height, mPatchCount);

                for (int j = 0; j < mPatchCount; ++j)
                {
                    // Each ring's z coordinate comes from Angles at the same index as its Kind
                    // entry.
                    points.Add(new Point3(coord_i[j].X * unitScale,
                        coord_i[j].Y * unitScale,
                        (double)edgesWith.Angles[i]));
                }
                for (int j = 0; j < mPatchCount; ++j)
                {
                    points.Add(new Point3(coord_i_1[j].X * unitScale,
                        coord_i_1[j].Y * unitScale,
                        (double)edgesWith.Angles[i - 1]));
                }

                for (int k = 0; k < mPatchCount; ++k)
                {
                    // Each pair adds 2*mPatchCount points. For i=3, firstRingStart=32 and secondRingStart=48.
                    int firstRingStart = mPatchCount * (i - 1);
                    int secondRingStart = mPatchCount * i;
                    // (k + 1) % mPatchCount wraps the last segment back to point 0, closing the
                    // band. Each k adds two triangles, so each pair contributes 32.
                    triangles.Add(new TriangleIndices(firstRingStart + (k + 1) % mPatchCount, firstRingStart + k, secondRingStart + k));
                    triangles.Add(new TriangleIndices(secondRingStart + k, secondRingStart + (k + 1) % mPatchCount, firstRingStart + (k + 1) % mPatchCount));
                }
            }
            return new MeshData2(points, triangles);
        }
    }
}
