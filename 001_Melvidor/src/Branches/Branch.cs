/*
 * Holds a depth, a count and two keyframe lists, both created empty by the constructor.
 */
using System.Collections.Generic;

namespace Branches
{
	public class Branch
	{
		public int Depth;

		public int Count;

		public List<Keyframes.Keyframe> Keyframes;

		public List<Keyframes.Keyframe> Pending;
public Branch()
{
this.Keyframes = new List<Keyframes.Keyframe>();
this.Pending = new List<Keyframes.Keyframe>();
}
	}
}
