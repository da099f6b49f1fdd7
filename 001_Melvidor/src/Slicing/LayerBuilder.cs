/*
 * Collects one layer's contours grouped by move type, alongside layer settings such as elevation,
 * thickness, a pause flag and a filament map. Callers add contours with AddContour and then call
 * CreateTracker. CreateTracker picks a start point, stores its Z in SurfaceZ and builds a
 * PathTracker from the points of every move type for which MoveSettings.kR2akrIqACP returns false.
 * AddContour never touches the tracker, so contours added after CreateTracker are not tracked
 * until it runs again.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using Melvidor.ZCode.Implementation.Calculators;

namespace Slicing
{
	public class LayerBuilder
	{
		/// <summary>
		/// Each move type maps to its contours in the order they were added.
		/// </summary>
		private IDictionary<MoveType, LinkedList<LinkedList<Point3>>> _contours;

		private PathTracker _tracker;

		private double _elevation;

		private int _currentLayer;

		private double? _surfaceZ;

		private double _layerThickness;

		private bool _pause;

		private IDictionary<FilamentType, FilamentProfile> _filamentMap;

		public double GetElevation()
		{
			return _elevation;
		}

		public void SetElevation(double value)
		{
			_elevation = value;
		}

		public int GetCurrentLayer()
		{
			return _currentLayer;
		}

		public void SetCurrentLayer(int value)
		{
			_currentLayer = value;
		}

		public IDictionary<MoveType, LinkedList<LinkedList<Point3>>> GetContours()
		{
			return _contours;
		}

		public void SetContours(IDictionary<MoveType, LinkedList<LinkedList<Point3>>> value)
		{
			_contours = value;
		}

		public double? SurfaceZ
		{
			get
			{
				return _surfaceZ;
			}
			set
			{
				_surfaceZ = value;
			}
		}

		public double LayerThickness
		{
			get
			{
				return _layerThickness;
			}
			set
			{
				_layerThickness = value;
			}
		}

		public bool Pause
		{
			get
			{
				return _pause;
			}
			set
			{
				_pause = value;
			}
		}

		public IDictionary<FilamentType, FilamentProfile> GetFilamentMap()
		{
			return _filamentMap;
		}

		public void SetFilamentMap(IDictionary<FilamentType, FilamentProfile> value)
		{
			_filamentMap = value;
		}

		public PathTracker GetTracker()
		{
			return _tracker;
		}

		public LayerBuilder()
		{
			// The layer number reads int.MinValue until SetCurrentLayer is called.
			_currentLayer = int.MinValue;
			SetContours(new Dictionary<MoveType, LinkedList<LinkedList<Point3>>>());
			SetFilamentMap(new ConcurrentDictionary<FilamentType, FilamentProfile>());
			SurfaceZ = null;
		}

		public void AddContour(MoveType moveType, LinkedList<Point3> contour)
		{
			// A null contour is ignored; an empty one is still stored.
			if (contour != null)
			{
				if (!GetContours().ContainsKey(moveType))
				{
					LinkedList<LinkedList<Point3>> linkedList = new LinkedList<LinkedList<Point3>>();
					linkedList.AddLast(contour);
					GetContours().Add(moveType, linkedList);
				}
				else
				{
					GetContours()[moveType].AddLast(contour);
				}
			}
		}

		public void CreateTracker(float value)
		{
			// The first dictionary entry's first contour and point, and the start entry's first
			// point, are checked; on failure the tracker and SurfaceZ are left as they were.
			if (GetContours() == null || !GetContours().Values.Any() || GetContours().Values.First().First == null || GetContours().Values.First().First.Value.First == null)
			{
				return;
			}
			// The start comes from the first entry with kR2akrIqACP false, else the first entry;
			// with entries A (true) then B (false), B's first point is used.
			LinkedListNode<Point3> startNode = (GetContours().Any((KeyValuePair<MoveType, LinkedList<LinkedList<Point3>>> p) => !MoveSettings.kR2akrIqACP(p.Key)) ? GetContours().First((KeyValuePair<MoveType, LinkedList<LinkedList<Point3>>> p) => !MoveSettings.kR2akrIqACP(p.Key)) : GetContours().First())
				.Value.First.Value.First;
			if (startNode == null)
			{
				return;
			}
			Point3 startPoint = startNode.Value;
			// Each call overwrites SurfaceZ and replaces the tracker.
			SurfaceZ = startPoint.Z;
			_tracker = new PathTracker(startPoint, value);
			foreach (KeyValuePair<MoveType, LinkedList<LinkedList<Point3>>> entry in GetContours())
			{
				if (MoveSettings.kR2akrIqACP(entry.Key))
				{
					continue;
				}
				// Points go in contour order; the start point is added again, as it heads the
				// first tracked entry, while a map whose keys all return true adds none.
				foreach (Point3 point in entry.Value.SelectMany((LinkedList<Point3> list) => list))
				{
					_tracker.AddPoint(point);
				}
			}
		}
	}
}
