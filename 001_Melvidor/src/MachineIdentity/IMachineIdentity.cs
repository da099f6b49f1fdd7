/*
 * Contract for reading machine details: ID, host name, OS version, memory size and locale.
 */
namespace MachineIdentity
{
    public interface IMachineIdentity
    {
        string GetMachineId();
        string GetHostName();
        string GetOsVersion();
        int GetMemorySize();
        string GetLocale();
    }
}
