/*
 * Declares device states and status fields; both count up from zero in declared order.
 */
namespace Melvidor.Wifi.Enums
{
	public enum DeviceState
	{
		idle,
		smoothing,
		decontamination,
		busy,
		error,
		smoothingCompleted
	}

    public enum DeviceStatus
    {
        deviceState,
        temperature,
        pressure,
        doorLock,
        serialNumber,
    }
}
