/*
 * Maps a name to a new transform: two StringTable entries select a token reader or a layer
 * builder, and any other name gets NoOpTransform.
 */
using DeviceLookups;
using StringResources;

namespace ReaderFactories
{
	
	public sealed class ModelReaderFactory : IDeviceLookup
	{
		
		public Processing.Transforms.ITransform FindDevice(string name)
		{
			
			if (name == StringTable.GetMessage(38944))
			{
				
				return new Processing.Transforms.CommandTokenReader();
			}
			
			if (name == StringTable.GetMessage(38960))
			{
				
				return new Processing.Transforms.ScalingLayerBuilder();
			}
			
			return new Processing.Transforms.NoOpTransform();
		}
	}
}
