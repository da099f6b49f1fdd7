/*
 * Plain data holders for a 2D outline of float x/y points and its hole outlines, each hole a
 * separate point list.
 */
using System.Collections.Generic;

namespace Melvidor.Algorithms.AddText
{
	public class ThreeShape
	{
		public List<ThreeVector2> shape { get; set; }

		public List<List<ThreeVector2>> holes { get; set; }

		public override string ToString()
		{
			// Both lists start null, so this throws until shape and holes have been assigned.
			return StringResources.StringTable.GetMessage(23466) + shape.Count + ", holes=" + holes.Count + StringResources.StringTable.GetMessage(21304);
		}
	}
	public class ThreeVector2
	{
		public float x { get; set; }

		public float y { get; set; }

		public override string ToString()
		{
			return "[x=" + x + StringResources.StringTable.GetMessage(21296) + y + StringResources.StringTable.GetMessage(21304);
		}
	}
}
