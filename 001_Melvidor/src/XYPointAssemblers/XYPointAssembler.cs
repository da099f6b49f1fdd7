/*
 * Builds a point list from X and Y records, adding a point once both Kind 10 and Kind 20 have been
 * seen since the last point.
 */
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;

namespace XYPointAssemblers
{
	
	public sealed class XYPointAssembler : ShapeBase
	{
		
		public XYPointAssembler()
		{
			
			shapeName = StringTable.GetMessage(38908);
		}
		
		public override global::System.Collections.Generic.List<global::Melvidor.Data.Point3> GetPoints()
		{
			
			return points;
		}
		
		public override void Generate(LineRecord record)
		{
			
			int kind = record.Kind;
			switch (kind)
			{
				case 10:
				{
					origin.X = (float) ParseScaled(record.Value);
					isCompleted = true;
					break;
				}
				
				case 20:
				{
					origin.Y = (float) ParseScaled(record.Value);
					isClosed = true;
					break;
				}
			}
			
			// The base flags mark X and Y as seen. With records 10, 10, 20, the second X
			// overwrites the first and one point is added.
			if (!isCompleted || !isClosed)
			{
				
				return;
			}
			
			GetPoints().Add(origin);
			origin = new global::Melvidor.Data.Point3();
			isCompleted = isClosed = false;
		}
	}
}
