/*
 * Grows a margin-padded, axis-aligned rectangle at a fixed height around each point passed to
 * Expand. It returns the rectangle as four corners and two triangles.
 */
namespace App.Geometry.Volume;

using System;
using System.Collections.Generic;
using Melvidor.Data;

public class BuildVolume
{
	private double margin;

	private double zOffset;

	private double z;

	private double maxX;

	private double maxY;

	private double minX;

	private double minY;

	[System.Runtime.CompilerServices.SpecialName]
	public List<Point3> GetCorners()
	{
		return new List<Point3>
		{
			new Point3(minX,minY,z),
			new Point3(minX,maxY,z),
			new Point3(maxX,maxY,z),
			new Point3(maxX,minY,z)
		};
	}

	[System.Runtime.CompilerServices.SpecialName]
	public List<int> GetFaceIndices()
	{
		// Corners 0-3-2 and 2-1-0 form the two triangles that cover the rectangle.
		return new List<int> { 0, 3, 2, 2, 1, 0 };
	}

	public BuildVolume(Point3 point, double layerHeight)
	{
		margin = 3.0;
		zOffset = 0.019999999552965164;
		// The bounds start at opposite extremes so that the first Expand sets all four.
		maxX = double.MinValue;
		maxY = double.MinValue;
		minX = double.MaxValue;
		minY = double.MaxValue;
		// z is set once: half a layer below the first point, plus zOffset. Expand never changes
		// it.
		z = point.Z - layerHeight / 2.0 + zOffset;
		Expand(point);
	}

	internal void Expand(Point3 point)
	{
		maxX = Math.Max(point.X + margin, maxX);
		maxY = Math.Max(point.Y + margin, maxY);
		minX = Math.Min(point.X - margin, minX);
		minY = Math.Min(point.Y - margin, minY);
	}
}
