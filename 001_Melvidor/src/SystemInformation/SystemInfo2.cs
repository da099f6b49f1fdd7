/*
 * Reads machine facts through WMI and WinForms: free physical memory in whole gigabytes, the
 * operating system caption, the processor's Caption and Name, and the resolutions of all screens.
 * Each WMI getter runs its own query, and the string getters use only the first object returned.
 */
using CL = System.Windows.Forms;
using System.Linq;
using System.Management;
using MachineIdentity;

namespace SystemInformation
{
    public class SystemInfo2 : IMachineIdentity
    {
        public int GetMemorySize()
        {
            ulong amount = 0;
            ManagementObjectSearcher query1 = new("SELECT * FROM Win32_OperatingSystem");

            // Values from every Win32_OperatingSystem object are summed; a missing property adds
            // nothing.
            foreach (ManagementObject managementObj in query1.Get())
            {
                object? value = managementObj.Properties
                                             .Cast<PropertyData>()
                                             .ToList()
                                             .FirstOrDefault(x => x.Name == "FreePhysicalMemory")?
                                             .Value;
                if (value != null)
                {
                    // Parsing goes through the value's string form, so any integer type that WMI
                    // returns is accepted.
                    amount += ulong.Parse(value.ToString());
                }
            }

            // FreePhysicalMemory is in kilobytes, so dividing twice by 1024 gives whole
            // gigabytes; for example, 8388608 KB gives 8.
            return (int)(amount / 1024 / 1024);
        }

        public string GetOsVersion()
        {
            ManagementObjectSearcher query1 = new("SELECT * FROM Win32_OperatingSystem");
            foreach (ManagementObject managementObj in query1.Get())
            {
                // Returns from the first object: null when the Caption property or its value is
                // missing, and string.Empty only when the query yields no object.
                return managementObj.Properties
                                    .Cast<PropertyData>()
                                    .ToList()
                                    .FirstOrDefault(x => x.Name == "Caption")?
                                    .Value?
                                    .ToString();
            }
            return string.Empty;
        }

        public string GetMachineId()
        {
            ManagementObjectSearcher query1 = new("SELECT * FROM Win32_Processor");

            foreach (ManagementObject managementObj in query1.Get())
            {
                // This is the processor's Caption from Win32_Processor, with the same null and
                // empty rules as GetOsVersion.
                return managementObj.Properties
                                    .Cast<PropertyData>()
                                    .ToList()
                                    .FirstOrDefault(x => x.Name == "Caption")?
                                    .Value?
                                    .ToString();
            }

            return string.Empty;
        }

        public string GetHostName()
        {
            ManagementObjectSearcher query1 = new("SELECT * FROM Win32_Processor");

            foreach (ManagementObject managementObj in query1.Get())
            {
                // Returns the Name property of the first Win32_Processor object, with the same
                // null and empty rules.
                return managementObj.Properties
                                    .Cast<PropertyData>()
                                    .ToList()
                                    .FirstOrDefault(x => x.Name == "Name")?
                                    .Value?
                                    .ToString();
            }

            return string.Empty;
        }

        public string GetLocale()
        {
            // Each screen becomes width x height, e.g. 1920x1080, and the screens are joined as
            // "1920x1080 | 1280x1024".
            string[] allSize = CL.Screen.AllScreens.Select(screen => $"{screen.Bounds.Width}x{screen.Bounds.Height}").ToArray();
            return allSize == null || allSize.Length == 0 ? string.Empty : string.Join(" | ", allSize);
        }
    }
}
