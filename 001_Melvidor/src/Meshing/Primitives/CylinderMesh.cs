/*
 * Holds a triangle mesh for a capped cylinder with 16 sides, either built from a position and
 * direction or restored with ready lists and an id by MessagePack. The building constructor first
 * lays the shape along the Z axis: a top ring at z = radius and a bottom ring at z = -length -
 * diameter, each with a center vertex. It then rotates every vertex so the Z axis points along the
 * direction, shifts all of them by position, and finally joins the rings with index triangles.
 */
using System;
using System.Collections.Generic;
using MessagePack;

namespace Meshing.Primitives;

[MessagePackObject(false)]
public class CylinderMesh
{
  private readonly List<Melvidor.Data.Point3> vertices;

  private readonly List<Melvidor.Data.TriangleIndices> triangles;

  private readonly Guid id;

  [Key(0)]
  public List<Melvidor.Data.Point3> Vertices => vertices;

  [Key(1)]
  public List<Melvidor.Data.TriangleIndices> Triangles => triangles;

  [Key(2)]
  public Guid Id => id;

  /// <summary>
  /// Stores the list references passed in, as MessagePack supplies them.
  /// </summary>
  [SerializationConstructor]
  public CylinderMesh(
    List<Melvidor.Data.Point3> vertices,
    List<Melvidor.Data.TriangleIndices> triangles,
    Guid id
  )
  {
    this.vertices = vertices;
    this.triangles = triangles;
    this.id = id;
  }

  public CylinderMesh(
    Melvidor.Data.Point3 position,
    Melvidor.Data.Point3 direction,
    float diameter,
    float length,
    Guid id
  )
  {
    this.id = id;
    float radius = diameter / 2f;
    int segments = 16;
    // Room for two centers plus two rings, (16 + 1) * 2 = 34; index 0 is the top center and 1 to
    // 16 the top ring.
    vertices = new List<Melvidor.Data.Point3>((segments + 1) * 2){
      new(
        0.0,
        0.0,
        radius
      )
    };
    double step = Math.PI * 2.0 / segments;
    for (int i = 0; i < segments; i++)
    {
      double x = (double)radius * Math.Cos(i * step);
      double y = (double)radius * Math.Sin(i * step);
      Vertices.Add(new Melvidor.Data.Point3(
        x,
        y,
        radius
      ));
    }
    // Index 17 is the bottom center and 18 to 33 the bottom ring; with diameter 2 and length 10
    // the rings sit at z = 1 and z = -12.
    Vertices.Add(new Melvidor.Data.Point3(
      0.0,
      0.0,
      -length - diameter
    ));
    for (int i = 0; i < segments; i++)
    {
      double x = (double)radius * Math.Cos(i * step);
      double y = (double)radius * Math.Sin(i * step);
      Vertices.Add(new Melvidor.Data.Point3(
        x,
        y,
        -length - diameter
      ));
    }
    // A zero cross product means direction is parallel to Up, so the X axis stands in as the
    // rotation axis.
    Melvidor.Data.Point3 cross = Melvidor.Data.Point3.Up.CrossProduct(direction);
    Melvidor.Data.Point3 axis = cross.X == 0.0 && cross.Y == 0.0 && cross.Z == 0.0
      ? new Melvidor.Data.Point3(1.0, 0.0, 0.0)
      : cross.Normalize();
    // Acos needs the dot product within -1 to 1, so direction is expected to have unit length;
    // outside that range angle is NaN and the test below skips rotation.
    double angle = Math.Acos(Melvidor.Data.Point3.Up.DotProduct(direction));
    // Below about 0.001 rad the axis is nearly zero and unusable, so no rotation is applied. An
    // exactly opposite direction turns half a turn about X.
    if (Math.Abs(angle) > 0.001)
    {
      // Rows of the Rodrigues rotation matrix for axis and angle; each vertex is rotated by
      // dotting it with the three rows.
      Melvidor.Data.Point3 row0 = new(
        axis.X * axis.X * (1.0 - Math.Cos(angle)) + Math.Cos(angle),
        axis.X * axis.Y * (1.0 - Math.Cos(angle)) - axis.Z * Math.Sin(angle),
        axis.X * axis.Z * (1.0 - Math.Cos(angle)) + axis.Y * Math.Sin(angle)
      );
      Melvidor.Data.Point3 row1 = new(
        axis.Y * axis.X * (1.0 - Math.Cos(angle)) + axis.Z * Math.Sin(angle),
        axis.Y * axis.Y * (1.0 - Math.Cos(angle)) + Math.Cos(angle),
        axis.Y * axis.Z * (1.0 - Math.Cos(angle)) - axis.X * Math.Sin(angle)
      );
      Melvidor.Data.Point3 row2 = new(
        axis.Z * axis.X * (1.0 - Math.Cos(angle)) - axis.Y * Math.Sin(angle),
        axis.Z * axis.Y * (1.0 - Math.Cos(angle)) + axis.X * Math.Sin(angle),
        axis.Z * axis.Z * (1.0 - Math.Cos(angle)) + Math.Cos(angle)
      );
      for (int i = 0; i < Vertices.Count; i++)
        Vertices[i] = new Melvidor.Data.Point3(
          Vertices[i].DotProduct(row0),
          Vertices[i].DotProduct(row1),
          Vertices[i].DotProduct(row2)
        );
    }
    // Translating after rotating puts the local origin at position, with the top center radius
    // along direction from it.
    for (int i = 0; i < Vertices.Count; i++)
      Vertices[i] = Vertices[i] + position;
    // Room for 64 triangles: 16 in the top fan, 32 on the sides, 16 in the bottom fan.
    triangles = new List<Melvidor.Data.TriangleIndices>(segments * 4);
    // Top fan around vertex 0; at i = 15 the next ring vertex wraps from 16 back to 1.
    for (int i = 0; i < segments; i++)
      Triangles.Add(new Melvidor.Data.TriangleIndices(
        0,
        i + 1,
        i == segments - 1 ? 1 : i + 2
      ));
    // Top vertex k pairs with bottom vertex k + 1 + segments; each side quad splits in two, and at
    // i = 15 it uses top 16 and 1 with bottom 33 and 18.
    for (int i = 0; i < segments; i++)
    {
      Triangles.Add(new Melvidor.Data.TriangleIndices(
        i + 2 + segments,
        i == segments - 1 ? 1 : i + 2,
        i + 1
      ));
      Triangles.Add(new Melvidor.Data.TriangleIndices(
        i == segments - 1 ? 1 : i + 2,
        i + 2 + segments,
        (i == segments - 1 ? 1 : i + 2) + 1 + segments
      ));
    }
    // Bottom fan around vertex 17, wound in the opposite order to the top fan.
    for (int i = 0; i < segments; i++)
      Triangles.Add(new Melvidor.Data.TriangleIndices(
        (i == segments - 1 ? 1 : i + 2) + 1 + segments,
        i + 2 + segments,
        1 + segments
      ));
  }
}
