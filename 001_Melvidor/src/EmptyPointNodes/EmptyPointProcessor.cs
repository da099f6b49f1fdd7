/*
 * A shape whose Generate ignores every record, so GetPoints returns the base points list without
 * adding anything to it.
 */
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;

namespace EmptyPointNodes
{
	
	public sealed class EmptyPointProcessor : ShapeBase
	{
		
		public EmptyPointProcessor()
		{
			
			shapeName = StringTable.GetMessage(38924);
		}
		
		public override global::System.Collections.Generic.List<global::Melvidor.Data.Point3> GetPoints()
		{
			
			return points;
		}
		
		public override void Generate(LineRecord record)
		{
		}
	}
}
