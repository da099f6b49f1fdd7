/*
 * Contract returning a list of month integers and a device count.
 */
using System.Collections.Generic;

namespace DeviceIds
{
    public interface IDeviceIdProvider
    {
		List<int> GetMonths();
		int GetDeviceCount();
	}
}
