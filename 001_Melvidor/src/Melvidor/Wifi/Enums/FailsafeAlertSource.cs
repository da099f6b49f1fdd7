/*
 * Declares the reason and source codes of a failsafe alert, each with Unknown as zero, the default
 * value.
 */
namespace Melvidor.Wifi.Enums
{
    /// <summary>
    /// Values run from 0x00 to 0x0D and then jump to 0x11 for NotDetected, so 0x0E to 0x10 have no
    /// name and a cast from a raw code may give an unnamed value.
    /// </summary>
    public enum FailsafeAlertReason
    {
        Unknown = 0x00,
        CriticalHotendTemperature = 0x01,
        HotendTemperatureDrop = 0x02,
        SensorFail = 0x03,
        HeaterFail = 0x04,
        HomingFail = 0x05,
        Cancelled = 0x06,
        EncoderJam = 0x07,
        NoConnection = 0x08,
        NotWorking = 0x09,
        HotendTemperatureMailfunction = 0x0A,
        PCBOverheat = 0x0B,
        PowerSupplyOverheat = 0x0C,
        MotherboardOverheat = 0x0D,
        NotDetected = 0x11,
    }

    /// <summary>
    /// Contiguous from 0x00 to 0x11, so any code in that range maps to a named source.
    /// </summary>
    public enum FailsafeAlertSource
    {
        Unknown = 0x00,
        Global = 0x01,
        LeftHotend = 0x02,
        RightHotend = 0x03,
        PlatformHotend = 0x04,
        EndstopX = 0x05,
        EndstopY = 0x06,
        EndstopZDown = 0x07,
        EndstopZNozzle = 0x08,
        LeftExtruderEncoder = 0x09,
        RightExtruderEncoder = 0x0A,
        CapSensor = 0x0B,
        FanColdEnd = 0x0C,
        FanBottom = 0x0D,
        ChamberHotend = 0x0E,
        ExtruderPCB = 0x0F,
        PowerSupply = 0x10,
        Motherboard = 0x11,
    }
}
