/*
 * Contour pairs a Style2 with an array of points, and Style2 holds styling values that GetName
 * turns into one text label.
 */
using StringResources;

namespace Outlines
{
	public class Contour
	{
		public Styling.Style2 Look;

		public Nesting.Parts.Polygon2[] Points;
/// <summary>
/// Returns the same array the constructor received, not a copy, so edits made through it change the
/// contour.
/// </summary>
public Nesting.Parts.Polygon2[] GetPoints() {
return Points;
}
		public Contour(Styling.Style2 a, Nesting.Parts.Polygon2[] b)
		{
Look = a;
Points = b;
		}
	}
}
namespace Styling
{
	public class Style2 : NameProviders.INameProvider
	{
		public Nesting.Parts.Polygon2 Shift;

		public Nesting.Parts.Polygon2 Offset;

		private float thickness;

		private float opacity;

		private bool visible;

		private int layer;

		private int order;

		public object Tag;

		public object Context;
public float GetThickness() {
return thickness;
}
public void SetThickness(float a) {
thickness = a;
}
public float GetOpacity() {
return opacity;
}
public void SetOpacity(float a) {
opacity = a;
}
public bool GetVisible() {
return visible;
}
public void SetVisible(bool a) {
visible = a;
}
public int GetLayer() {
return layer;
}
public void SetLayer(int a) {
layer = a;
}
public int GetOrder() {
return order;
}
public void SetOrder(int a) {
order = a;
}
		/// <summary>
		/// Interleaves five string-table messages with layer, order, visible, thickness and
		/// opacity; the numbers are formatted with the current culture, and visible appears as True
		/// or False.
		/// </summary>
		public string GetName()
		{
			return $"{StringTable.GetMessage(22702)}{GetLayer()}{StringTable.GetMessage(22710)}{GetOrder()}{StringTable.GetMessage(22720)}{GetVisible()}{StringTable.GetMessage(22740)}{GetThickness()}{StringTable.GetMessage(22766)}{GetOpacity()}";
		}
	}
}
