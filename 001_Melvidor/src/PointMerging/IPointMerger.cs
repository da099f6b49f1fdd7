/*
 * Merges two point lists into one, or merges a point list with a list of point layers.
 */
using System.Collections.Generic;
using Melvidor.Data;

namespace PointMerging
{
    public interface IPointMerger
    {
		List<Point3> MergePointLayers(List<Point3> first, List<Point3> second);
		List<List<Point3>> MergePointLayers(List<List<Point3>> layers, List<Point3> points);
	}
}
