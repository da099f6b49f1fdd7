/*
 * Merges two PolygonSet arrays with a progress callback and cancellation token; one overload also
 * returns a remainder through an out array, and the other takes extra read-only lists for each
 * side.
 */
using System.Collections.Generic;
using System.Threading;
using PolygonSets;

namespace LayerMerging
{
    interface ILayerMerger
    {
		PolygonSet[] MergeLayers(PolygonSet[] first, PolygonSet[] second, System.Action progress, CancellationToken cancellationToken, out PolygonSet[] remainder, bool keepOrder = false);
		PolygonSet[] MergeLayersAsync(PolygonSet[] first, IReadOnlyList<PolygonSet> firstExtra, PolygonSet[] second, IReadOnlyList<PolygonSet> secondExtra, System.Action progress, CancellationToken cancellationToken);
	}
}
