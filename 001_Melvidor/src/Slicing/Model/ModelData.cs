/*
 * Bundles one model's Guid, its facet list, a map from vertex positions to VertexSelection
 * entries, a separate overhang facet list and a BoundingBox kept as settings. Each field is set
 * once in the constructor, and the getters hand out those same list and dictionary instances, so
 * callers can mutate them in place.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using VectorBounds;
using FacetModel;
using MessagePack;
using Selection;
using Melvidor.Support;

namespace Slicing.Model;

internal class ModelData
{
	private readonly Guid id;

	private readonly List<Facet> facets;

	private readonly Dictionary<Vector3, VertexSelection> vertexMap;

	private readonly List<Facet> overhangs;

	private readonly BoundingBox settings;

	internal Guid GetId()
	{
		return id;
	}

	internal List<Facet> GetFacets()
	{
		return facets;
	}

	internal Dictionary<Vector3, VertexSelection> GetVertexMap()
	{
		return vertexMap;
	}

	internal List<Facet> GetOverhangs()
	{
		return overhangs;
	}

	internal BoundingBox GetSettings()
	{
		return settings;
	}

	internal ModelData(Guid id, List<Facet> facets, Dictionary<Vector3, VertexSelection> vertexMap, List<Facet> overhangs, BoundingBox settings)
	{
		this.id = id;
		this.facets = facets;
		this.vertexMap = vertexMap;
		this.overhangs = overhangs;
		this.settings = settings;
	}
}
