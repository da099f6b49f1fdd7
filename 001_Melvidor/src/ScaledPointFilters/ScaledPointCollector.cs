/*
 * Collects one point per group of records. A Kind 0 record with the start text opens a new
 * XYCoordinateSetter, and following records are forwarded to it. Its origin is added when the next
 * group opens or when points are read.
 */
using App.Geometry.Shapes;
using Geometry.Mesh;
using Models.Scalable;
using StringResources;

namespace ScaledPointFilters
{
	
	public sealed class ScaledPointCollector : ShapeBase
	{
		
		private IScalableModel currentSetter;
		
		public ScaledPointCollector()
		{
			
			shapeName = StringTable.GetMessage(38888);
		}
		
		public override global::System.Collections.Generic.List<global::Melvidor.Data.Point3> GetPoints()
		{
			
			// Each call appends the open setter's origin, so calling again adds that point once
			// more.
			AddOrigin(currentSetter);
			return points;
		}
		
		public override void Generate(LineRecord record)
		{
			
			if (IsSetterStart(record))
			{
				
				AddOrigin(currentSetter);
				currentSetter = CreateSetter(Scale);
			}
			
			// The start record is also forwarded to the new setter; records before the first start
			// are dropped.
			Forward(record);
		}
		
		private bool IsSetterStart(LineRecord record)
		{
			
			return record.Kind == 0 && record.Value == StringTable.GetMessage(38718);
		}
		
		private void AddOrigin(IScalableModel model)
		{
			
			if (model != null)
			{
				
				points.Add(model.GetOrigin());
			}
		}
		
		private void Forward(LineRecord record)
		{
			
			if (currentSetter != null)
			{
				
				currentSetter.Generate(record);
			}
		}
		
		private IScalableModel CreateSetter(double scale)
		{
			
			return new ScaledPointSetters.XYCoordinateSetter() { 
				Scale = scale
			};
		}
	}
}
