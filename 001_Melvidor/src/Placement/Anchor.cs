/*
 * Links origin, target and pivot polygons with a style and X and Y offsets; index and depth can be
 * set only from inside the same assembly.
 */
namespace Placement
{
	public class Anchor
	{
		public Nesting.Parts.Polygon2 Origin;

		public Nesting.Parts.Polygon2 Target;

		public Styling.Style2 Key;

		public Nesting.Parts.Polygon2 Pivot;

		public float OffsetX;

		public float OffsetY;

		private int index;

		private int depth;
public int GetIndex() {
return index;
}
internal void SetIndex(int a) {
index = a;
}
public int GetDepth() {
return depth;
}
internal void SetDepth(int a) {
depth = a;
}
	}
}
