/*
 * Holds one X/Y origin filled from records: Kind 10 sets X, Kind 20 sets Y, later records
 * overwrite earlier ones, and other kinds are ignored. Its points list is never filled here.
 */
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;

namespace ScaledPointSetters
{
	
	public sealed class XYCoordinateSetter : ShapeBase
	{
		
		public XYCoordinateSetter()
		{
			
			shapeName = StringTable.GetMessage(38718);
		}
		
		public override global::System.Collections.Generic.List<global::Melvidor.Data.Point3> GetPoints()
		{
			
			return points;
		}
		
		public override void Generate(LineRecord record)
		{
			
			switch (record.Kind)
			{
				case 10:
				{
					origin.X = (float) ParseScaled(record.Value);
					break;
				}
				
				case 20:
				{
					origin.Y = (float) ParseScaled(record.Value);
					break;
				}
			}
		}
	}
}
