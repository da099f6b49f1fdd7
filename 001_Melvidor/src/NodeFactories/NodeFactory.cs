/*
 * Builds a shape model for a type name and passes the factory's current Scale to each shape it
 * creates. A name that is null or matches no entry yields an EmptyShape, which gets no Scale set.
 * Each call makes a new instance, so shapes share no state through the factory.
 */
using App.Configuration.Scaling;
using Models.Scalable;
using StringResources;

namespace NodeFactories
{
	
	public sealed class NodeFactory : IScalable
	{
		
		private double scale;
		
		public NodeFactory()
		{
			
			// Defaults the scale to 1.0 until a caller assigns another.
			Scale = 1.0;
		}
		
		public IScalableModel CreateShape(string name)
		{
			
			if (name != null)
			{
				
				// Length and first character only narrow the candidates. The equality with the
				// StringTable text decides which shape is built, and a failed match falls through
				// to the EmptyShape return.
				switch (name.Length)
				{
					case 8:
					{
						
						switch (name[0])
						{
							case 'P':
							{
								
								if (name == StringTable.GetMessage(38888))
								{
									
									// Scale is copied at creation, so later changes to the
									// factory's Scale do not reach shapes already built.
									return new ScaledPointFilters.ScaledPointCollector()
									{
										Scale = Scale
									};
								}
								
								break;
							}
							
							case 'V':
							{
								
								if (name == StringTable.GetMessage(38924))
								{
									
									return new EmptyPointNodes.EmptyPointProcessor()
									{
										Scale = Scale
									};
								}
								
								break;
							}
						}
						
						break;
					}
					
					case 6:
					{
						
						switch (name[0])
						{
							case 'C':
							{
								
								if (name == StringTable.GetMessage(38820))
								{
									
									return new CircleGeometry.CircleShape()
									{
										Scale = Scale
									};
								}
								
								break;
							}
							
							case 'I':
							{
								
								if (name == StringTable.GetMessage(38836))
								{
									
									return new NoOpGeometry.NoOpShape()
									{
										Scale = Scale
									};
								}
								
								break;
							}
							
							case 'S':
							{
								
								if (name == StringTable.GetMessage(38908))
								{
									
									return new XYPointAssemblers.XYPointAssembler()
									{
										Scale = Scale
									};
								}
								
								break;
							}
						}
						
						break;
					}
					
					case 4:
					{
						
						if (name == StringTable.GetMessage(38852))
						{
							
							return new PointPairGeometry.PointPairShape()
							{
								Scale = Scale
							};
						}
						
						break;
					}
					
					case 10:
					{
						
						if (name == StringTable.GetMessage(38864))
						{
							
							return new PointGeometry.PointShape()
							{
								Scale = Scale
							};
						}
						
						break;
					}
					
					case 3:
					{
						
						if (name == StringTable.GetMessage(38810))
						{
							
							return new ArcGeometry.CircleArcShape()
							{
								Scale = Scale
							};
						}
						
						break;
					}
				}
			}
			
			// Reached for null, unknown or unmatched names; unlike the other shapes, this one is
			// returned without copying Scale.
			return new EmptyGeometry.EmptyShape();
		}
		
		public double Scale
		{
			
			get
			{
				
				return scale;
			}
			
			set
			{
				
				scale = value;
			}
		}
	}
}
