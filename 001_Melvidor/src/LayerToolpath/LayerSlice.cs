/*
 * Collects toolpath points for one layer, grouped by contour type, and derives the layer's height
 * and bounding build volume from them. AddPath appends paths, and WriteLayer must run after them,
 * since it seeds ZHeight and the volume from a first point and then grows the volume over the
 * stored points. GetWriter returns null until a WriteLayer call gets past its guard.
 */
using System.Collections.Generic;
using System.Collections;
using System.Collections.Concurrent;
using Melvidor.ZCode;
using Melvidor.Data;
using Melvidor.ZCode.Implementation.Calculators;
using System.Linq;

namespace LayerToolpath;
public class LayerSlice
{
	public App.Geometry.Volume.BuildVolume GetWriter()
	{
		return buildVolume;
	}
	public double GetFeedRate()
	{
		return feedRate;
	}
	public void SetFeedRate(double value)
	{
		feedRate = value;
	}
	public int GetLayerIndex()
	{
		return layerIndex;
	}
	public void SetLayerIndex(int value)
	{
		layerIndex = value;
	}
	public IDictionary<Printing.Enums.ContourType, LinkedList<LinkedList<Point3>>> GetLayers()
	{
		return layers;
	}
	public void SetLayers(IDictionary<Printing.Enums.ContourType, LinkedList<LinkedList<Point3>>> value)
	{
		layers = value;
	}
	public double? ZHeight
	{
		get;
		set;
	}
	public double LayerThickness
	{
		get;
		set;
	}
	public bool Pause
	{
		get;
		set;
	}
	public IDictionary<FilamentType, App.FilamentProfiles.FilamentProfile> GetFilamentSettings()
	{
		return filamentSettings;
	}
	public void SetFilamentSettings(IDictionary<FilamentType, App.FilamentProfiles.FilamentProfile> value)
	{
		filamentSettings = value;
	}

	private App.Geometry.Volume.BuildVolume buildVolume;
	private double feedRate;
	private int layerIndex;
	private IDictionary<Printing.Enums.ContourType, LinkedList<LinkedList<Point3>>> layers;
	private IDictionary<FilamentType, App.FilamentProfiles.FilamentProfile> filamentSettings;

	public LayerSlice()
	{
		// Stays int.MinValue until SetLayerIndex is called.
		layerIndex = int.MinValue;
		SetLayers(new Dictionary<Printing.Enums.ContourType, LinkedList<LinkedList<Point3>>>());
		SetFilamentSettings(new ConcurrentDictionary<FilamentType, App.FilamentProfiles.FilamentProfile>());
		ZHeight = null;
	}

	public void AddPath(Printing.Enums.ContourType film, LinkedList<Point3> points)
	{
		if (points is null)
			return;

		// The first path for a type creates that type's list, and later paths are appended, so
		// each type keeps its paths in call order.
		if (!GetLayers().ContainsKey(film))
		{
			LinkedList<LinkedList<Point3>> array = new LinkedList<LinkedList<Point3>>();
			array.AddLast(points);
			GetLayers().Add(film, array);
		}
		else
			GetLayers()[film].AddLast(points);
	}

	public void WriteLayer(float maxVolumetricSpeed)
	{
		// Only the first entry's first path is checked. On this early return, ZHeight and the
		// build volume keep their earlier values.
		if (GetLayers() is null || !GetLayers().Values.Any() || GetLayers().Values.First().First is null || GetLayers().Values.First().First.Value.First is null)
			return;

		// Seeds from the first entry whose type is not end-of-range and falls back to the very
		// first entry, so an end-of-range point can still set ZHeight and the volume's starting
		// point.
		var point = (GetLayers().Any(p => !Melvidor.PrintFeatures.PrintFeatureExtensions.IsEndOfRange(p.Key)) ? GetLayers().First(p => !Melvidor.PrintFeatures.PrintFeatureExtensions.IsEndOfRange(p.Key)) : GetLayers().First()).Value.First.Value.First.Value;
		ZHeight = point.Z;
		buildVolume = new App.Geometry.Volume.BuildVolume(point, maxVolumetricSpeed);

		// Points of end-of-range types never expand the volume, even when one of them seeded it.
		foreach (var pointsList in GetLayers())
			if (!Melvidor.PrintFeatures.PrintFeatureExtensions.IsEndOfRange(pointsList.Key))
				foreach (var point3 in pointsList.Value.SelectMany(list => list))
					buildVolume.Expand(point3);
	}
}
