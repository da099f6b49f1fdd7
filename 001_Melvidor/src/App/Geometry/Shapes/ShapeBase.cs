/*
 * Base for shapes built as 2D point lists around an origin: subclasses fill points in Generate
 * from a LineRecord and return them from GetPoints, using helpers that parse scaled numbers and
 * add polar points.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Geometry.Mesh;
using Melvidor.Data;
using Models.Scalable;
using StringResources;

namespace App.Geometry.Shapes;

public abstract class ShapeBase : IScalableModel
{
	private readonly CultureInfo culture;

	protected bool isCompleted;

	protected bool isClosed;

	protected Point3 origin;

	protected readonly List<Point3> points;

	protected string shapeName;

	private double scale;

	public string Name => shapeName;

	public double Scale
	{
		get
		{
			return scale;
		}
		set
		{
			scale = value;
		}
	}

	public abstract List<Point3> GetPoints();

	public abstract void Generate(LineRecord record);

	public Point3 GetOrigin()
	{
		return origin;
	}

	protected double ParseScaled(string value)
	{
		// Example: "3" with Scale 2 gives 6.
		return double.Parse(value, culture) * Scale;
	}

	protected double ToRadians(double degrees)
	{
		return 0.017453292519943295 * degrees;
	}

	protected void AddPolarPoint(double angle, double? radius)
	{
		// Only X and Y are set, and radius must have a value because .Value throws on null.
		// Example: angle 90, radius 5, origin (1,2) gives about (1,7).
		Point3 item = new Point3
		{
			X = (float)(radius.Value * Math.Cos(ToRadians(angle)) + (double)origin.X),
			Y = (float)(radius.Value * Math.Sin(ToRadians(angle)) + (double)origin.Y)
		};
		points.Add(item);
	}

	protected ShapeBase()
	{
		culture = CultureInfo.GetCultureInfo(StringTable.GetMessage(910));
		isCompleted = false;
		isClosed = false;
		origin = new Point3();
		points = new List<Point3>();
	}
}
