/*
 * A MessagePack-serializable support description holding a height, a Polygon2 exposed as Kind, and
 * a list of angles under keys 0 to 2. The height-only constructor fills in a Polygon2 built with 0
 * and an empty angle list. CreateModel wraps the height in a SupportModel with a fresh Guid.
 */
using System;
using System.Collections.Generic;
using PolygonPaths;
using MessagePack;
using Melvidor.Support;

namespace Slicing.Support;

[MessagePackObject(false)]
public class SupportSpec
{
	private readonly float height;

	private readonly Polygon2 kind;

	private readonly List<float> angles;

	[Key(0)]
	public float Height => height;

	[Key(1)]
	public Polygon2 Kind => kind;

	[Key(2)]
	public List<float> Angles => angles;

	[SerializationConstructor]
	public SupportSpec(float height, Polygon2 kind, List<float> angles)
	{
		this.height = height;
		this.kind = kind;
		this.angles = angles;
	}

	public SupportSpec(float height)
	{
		this.height = height;
		kind = new Polygon2(0);
		angles = new List<float>();
	}

	public SupportModel CreateModel()
	{
		return new SupportModel(Guid.NewGuid(), 5, Height, false);
	}
}
