/*
 * Contract that maps a name string to an ITransform instance.
 */
using Processing.Transforms;

namespace DeviceLookups
{
    public interface IDeviceLookup
    {
		ITransform FindDevice(string name);
	}
}
