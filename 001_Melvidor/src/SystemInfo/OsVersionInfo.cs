/*
 * Reports the running Windows version as a display name, an edition string, a four-part version
 * and a hash-based identifier. Name and Description each fill the native version structure through
 * GetVersionEx and keep their defaults ("Unknown OS" or an empty string) when that call fails.
 * Otherwise they branch on major and minor version and the product type byte, and Description also
 * checks suite-mask bits, a system metric and GetProductInfo. The static version helpers read the
 * CurrentVersion registry key through ReadRegistryValue, and IsWindows10 forces them to 10.0
 * whenever the registry product name starts with "Windows 10". Every call reads the registry and
 * native APIs again, because no field caches a result.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Reporting.Named;

namespace SystemInfo
{
    /// <summary>
    /// Keeps no instance state. The instance members build display strings, and the static helpers
    /// return numbers that FullVersion and Title combine.
    /// </summary>
    public class OsVersionInfo : INamedItem
    {
        /// <summary>
        /// Fills an OsVersionInfoEx passed by reference and returns false on failure. Callers must
        /// set its Size field first.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern Boolean GetVersionEx(ref OsVersionInfoEx p0);

        /// <summary>
        /// Returns one system-wide metric for the index given. Description uses it to separate two
        /// of the client names for major version 5.
        /// </summary>
        [DllImport("user32")]
        public static extern Int32 GetSystemMetrics(Int32 p0);

        /// <summary>
        /// Takes major, minor, service-pack major and service-pack minor versions and writes a
        /// product type code to the out parameter. Description calls it only for major version 6,
        /// and only after GetVersionEx succeeds.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern Boolean GetProductInfo(
                                Int32 p0, 
                                Int32 p1, 
                                Int32 p2, 
                                Int32 p3, 
                                out Int32 p4);

        public String Name
        {
            get
            {
                // Stays the result whenever GetVersionEx fails, the platform is not matched, or
                // the version and product type fit no case below.
                var Os = "Unknown OS";
                // Major and minor come from the runtime's OSVersion, not from the native
                // structure. The structure is read only for CsdVersion and ProductType.
                var OsInfo = System.Environment.OSVersion;
                var structure = new OsVersionInfoEx();
                // GetVersionEx reads this size field to learn which structure layout it was given.
                // Leaving it at zero makes the call fail, and the getter then returns "Unknown
                // OS".
                structure.Size = Marshal.SizeOf(typeof(OsVersionInfoEx));
                if (GetVersionEx(ref structure))
                {
                    var major = OsInfo.Version.Major;
                    var minor = OsInfo.Version.Minor;
                    // Only a runtime-reported 6.2 is replaced by the registry's view. For example,
                    // a CurrentVersion of "6.3" gives major 6 and minor 3, and with product type 1
                    // the result is "Windows 8.1".
                    if (major == 6 && minor == 2)
                    {
                        var currentVersion = ReadRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion", "");
                        if (!String.IsNullOrEmpty(currentVersion))
                        {
                            // Expects a dotted value with at least two parts. Convert.ToInt32
                            // throws on text that is not a number, and the exception reaches the
                            // caller of Name.
                            var parts = currentVersion.Split('.');
                            major = Convert.ToInt32(parts[0]);
                            minor = Convert.ToInt32(parts[1]);
                        }                      
                        // Runs after the registry values, so a ProductName starting with "Windows
                        // 10" overrides whatever CurrentVersion gave, and the name becomes
                        // "Windows 10" or "Windows Server 2016".
                        if (IsWindows10())
                        {
                            major = 10;
                            minor = 0;
                        }
                    }
                    // A platform not matched here leaves "Unknown OS".
                    switch (OsInfo.Platform)
                    {
                        case PlatformID.Win32S:
                            Os = "Windows 3.1";
                            break;
                        case PlatformID.WinCE:
                            Os = "Windows CE";
                            break;
                        case PlatformID.Win32Windows:
                            // The 9x family is told apart only when major is 4, by minor (0, 10 or
                            // 90) and then by the service-pack text. Any other major or minor
                            // keeps the default.
                            if (major == 4)
                            {
                                var csdVersion = structure.CsdVersion;
                                switch (minor)
                                {
                                    case 0:
                                        Os = csdVersion == "95A" || csdVersion == "95B" ? "Windows 95" :
                                                                                          "Windows 95 OSR2";
                                        break;
                                    case 10:
                                        Os = (csdVersion == "1998") ? "Windows 98" :
                                                                      "Windows 98 SE";
                                        break;
                                    case 90:
                                        Os = "Windows ME";
                                        break;
                                }
                            }
                            break;
                        case PlatformID.Win32NT:
                            // In the cases below, product type 1 always selects client names and 3
                            // selects server names. Any other byte value leaves "Unknown OS",
                            // except for major 3, which ignores the product type.
                            var pt = structure.ProductType;
                            switch (major)
                            {
                                case 3:
                                    Os = "Windows NT 3.51";
                                    break;
                                case 4:
                                    switch (pt)
                                    {
                                        case 1:
                                            Os = "Windows NT 4.0";
                                            break;
                                        case 3:
                                            Os = "Windows NT 4.0 Server";
                                            break;
                                    }
                                    break;
                                case 5:
                                    switch (minor)
                                    {
                                        case 0:
                                            Os = "Windows 2000";
                                            break;
                                        case 1:
                                            Os = "Windows XP";
                                            break;
                                        case 2:
                                            Os = "Windows Server 2003";
                                            break;
                                    }
                                    break;
                                case 6:
                                    switch (minor)
                                    {
                                        case 0:
                                            switch (pt)
                                            {
                                                case 1:
                                                    Os = "Windows Vista";
                                                    break;
                                                case 3:
                                                    Os = "Windows 2008";
                                                    break;
                                            }
                                            break;
                                        case 1:
                                            switch (pt)
                                            {
                                                case 1:
                                                    Os = "Windows 7";
                                                    break;
                                                case 3:
                                                    Os = "Windows Server 2008 R2";
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            switch (pt)
                                            {
                                                case 1:
                                                    Os = "Windows 8";
                                                    break;
                                                case 3:
                                                    Os = "Windows Server 2012";
                                                    break;
                                            }
                                            break;
                                        case 3:
                                            switch (pt)
                                            {
                                                case 1:
                                                    Os = "Windows 8.1";
                                                    break;
                                                case 3:
                                                    Os = "Windows Server 2012 R2";
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case 10:
                                    // Only 10.0 is recognised, which is the pair the IsWindows10
                                    // override writes.
                                    if (minor == 0)
                                    {
                                        switch (pt)
                                        {
                                            case 1:
                                                Os = "Windows 10";
                                                break;
                                            case 3:
                                                Os = "Windows Server 2016";
                                                break;
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                }

                return Os;
            }
        }

        /// <summary>
        /// Returns the edition text, or an empty string when GetVersionEx fails or no branch
        /// matches. Major versions other than 4, 5 and 6 always give an empty string, because
        /// GetProductInfo is called only for 6.
        /// </summary>
        public System.String Description()
        {
            var productName = String.Empty;
            var osVersionInfo = new OsVersionInfoEx();
            osVersionInfo.Size = Marshal.SizeOf(typeof(OsVersionInfoEx));

            if (GetVersionEx(ref osVersionInfo))
            {
                // As in Name, major and minor come from the runtime. Here no registry correction
                // or Windows 10 override is applied.
                var majorVersion = System.Environment.OSVersion.Version.Major;
                var minorVersion = System.Environment.OSVersion.Version.Minor;
                var pt = osVersionInfo.ProductType;
                // Individual bits of this mask choose between editions below. When several tested
                // bits are set, the first branch that tests one of them wins.
                var suiteMask = osVersionInfo.SuiteMask;

                if (majorVersion == 4)
                {
                    if (pt == 1)
                    {
                        productName = "Workstation 4.0";
                    }

                    else if (pt == 3)
                    {
                        // For major 4, a server with bit 2 set gives "Enterprise Edition", and one
                        // without it gives "Standard Edition".
                        if ((suiteMask & 2) != 0)
                        {
                            productName = "Enterprise Edition";
                        }
                        else
                        {
                            productName = "Standard Edition";
                        }
                    }
                }

                else if (majorVersion == 5)
                {
                    // For major 5 clients, bit 512 comes first. Otherwise a zero metric gives
                    // "Professional" and any non-zero metric gives "Workstation".
                    if (pt == 1)
                    {
                        if ((suiteMask & 512) != 0)
                        {
                            productName = "Home Edition";
                        }
                        else if (GetSystemMetrics(86) == 0)
                        {
                            productName = "Professional";
                        }
                        else
                        {
                            productName = "Workstation";
                        }
                    }
                    else if (pt == 3)
                    {
                        // Minor 0 uses the "Server" wording, and any other minor uses the
                        // "Edition" wording plus a "Blade Server" case for bit 1024. For example,
                        // suite mask 130 (bits 128 and 2) gives "Datacenter Server" on 5.0, since
                        // bit 128 is tested first.
                        if (minorVersion == 0)
                        {

                            if ((suiteMask & 128) != 0)
                            {
                                productName = "Datacenter Server";
                            }
                            else if ((suiteMask & 2) != 0)
                            {
                                productName = "Enterprise Server";
                            }
                            else
                            {
                                productName = "Standard Server";
                            }
                        }
                        else
                        {
                            if ((suiteMask & 128) != 0)
                            {
                                productName = "Datacenter Edition";
                            }
                            else if ((suiteMask & 2) != 0)
                            {
                                productName = "Enterprise Edition";
                            }
                            else if ((suiteMask & 1024) != 0)
                            {
                                productName = "Blade Server";
                            }
                            else
                            {
                                productName = "Standard Edition";
                            }
                        }
                    }
                    
                }
                else
                {
                    // Stays unassigned unless GetProductInfo returns true. The && short-circuits,
                    // so the switch runs only for major 6 with a successful call.
                    int returnedProductType;
                    if (majorVersion == 6 && 
                        GetProductInfo(majorVersion, 
                            minorVersion, 
                            osVersionInfo.ServicePackMajor, 
                            osVersionInfo.ServicePackMinor, 
                            out returnedProductType))
                        switch (returnedProductType)
                        {
                            // Product type codes map directly to literal names or to numbered
                            // entries in StringResources.StringTable. A code not listed leaves
                            // productName empty.
                            case 0x00000000: productName = StringResources.StringTable.GetMessage(12908); break;
                            case 0x00000006: productName = "Business"; break;
                            case 0x00000010: productName = "Business N"; break;
                            case 0x00000012: productName = "Cluster Server Edition"; break;
                            case 0x00000040: productName = "ARM PC"; break;
                            case 0x00000007: productName = "Standard Edition"; break;
                            case 0x00000008: productName = "Datacenter Server"; break;
                            case 0x00000009: productName = StringResources.StringTable.GetMessage(11482); break;
                            case 0x0000000C: productName = "Datacenter Edition(core)"; break;
                            case 0x0000000D: productName = StringResources.StringTable.GetMessage(11884); break;
                            case 0x00000011: productName = StringResources.StringTable.GetMessage(13010); break;
                            case 0x00000014: productName = StringResources.StringTable.GetMessage(12488); break;
                            case 0x00000015: productName = StringResources.StringTable.GetMessage(12624); break;
                            case 0x00000016: productName = StringResources.StringTable.GetMessage(12764); break;
                            case 0x00000017: productName = StringResources.StringTable.GetMessage(12340); break;
                            case 0x00000018: productName = StringResources.StringTable.GetMessage(11268); break;
                            case 0x00000019: productName = StringResources.StringTable.GetMessage(11544); break;
                            case 0x0000001D: productName = StringResources.StringTable.GetMessage(13034); break;
                            case 0x0000001E: productName = StringResources.StringTable.GetMessage(10742); break;
                            case 0x0000001F: productName = StringResources.StringTable.GetMessage(10924); break;
                            case 0x00000020: productName = StringResources.StringTable.GetMessage(10834); break;
                            case 0x00000022: productName = StringResources.StringTable.GetMessage(10648); break;
                            case 0x00000023: productName = StringResources.StringTable.GetMessage(11340); break;
                            case 0x00000024: productName = StringResources.StringTable.GetMessage(12212); break;
                            case 0x00000025: productName = "Datacenter Edition without Hyper-V server role support"; break;
                            case 0x00000026: productName = StringResources.StringTable.GetMessage(10138); break;
                            case 0x00000027: productName = "Datacenter Edition(core)"; break;
                            case 0x00000028: productName = StringResources.StringTable.GetMessage(12106); break;
                            case 0x00000029: productName = StringResources.StringTable.GetMessage(9938); break;
                            case 0x0000002A: productName = StringResources.StringTable.GetMessage(10690); break;
                            case 0x0000002B: productName = StringResources.StringTable.GetMessage(12536); break;
                            case 0x0000002C: productName = StringResources.StringTable.GetMessage(12674); break;
                            case 0x0000002D: productName = StringResources.StringTable.GetMessage(12816); break;
                            case 0x0000002E: productName = StringResources.StringTable.GetMessage(12394); break;
                            case 0x00000041: productName = "windows embedded pos"; break;
                            case 0x00000042: productName = StringResources.StringTable.GetMessage(12318); break;
                            case 0x00000044: productName = StringResources.StringTable.GetMessage(10616); break;
                            case 0x00000045: productName = StringResources.StringTable.GetMessage(11044); break;
                            case 0x00000047: productName = StringResources.StringTable.GetMessage(12986); break;
                            case 0x00000004: productName = "Enterprise Edition"; break;
                            case 0x0000001B: productName = "Enterprise N Edition"; break;
                            case 0x00000046: productName = "Enterprise N Edition without Hyper-V server role support"; break;
                            case 0x0000000A: productName = "Enterprise Edition"; break;
                            case 0x0000000E: productName = "Enterprise Edition (core installation)"; break;
                            case 0x0000000F: productName = "Enterprise Edition for Itanium-based Systems"; break;
                            case 0x0000003B: productName = "Essential Server Solution Additional"; break;
                            case 0x0000003C: productName = "Essential Server Solution Additional SVC"; break;
                            case 0x0000003D: productName = "Essential Server Solution Management"; break;
                            case 0x0000003E: productName = "Essential Server Solution Management SVC"; break;
                            case 0x0000003F: productName = StringResources.StringTable.GetMessage(11622); break;
                            case 0x00000002: productName = "Home Basic Edition"; break;
                            case 0x00000005: productName = "Home Basic E dition"; break;
                            case 0x00000003: productName = "Home Premium Edition"; break;
                            case 0x0000001A: productName = "Home Premium N Edition"; break;
                            case 0x00000043: productName = "Hyper-V Server role support"; break;
                            case 0x00000031: productName = "IoT Edition"; break;
                            case 0x00000032: productName = "IoT Edition for Embedded Systems"; break;
                            case 0x00000021: productName = "Professional without Hyper-V server role support"; break;
                            case 0x00000030: productName = "Professional"; break;
                            case 0x0000000B: productName = "Starter Edition ( evaluation )"; break;
                            case 0x0000002F: productName = "Starter N Edition"; break;
                            case 0x00000001: productName = "Ultimate Edition"; break;
                            case 0x0000001C: productName = "Ultimate N Edition"; break;
                            case 0x00000033: productName = "Education Edition"; break;
                            case 0x00000034: productName = "Education Edition N"; break;
                            case 0x00000035: productName = "IoT Core Edition"; break;
                            case 0x00000036: productName = "Enterprise 2015 LTSB Edition"; break;
                            case 0x00000037: productName = StringResources.StringTable.GetMessage(11212); break;
                            case 0x00000038: productName = StringResources.StringTable.GetMessage(11740); break;
                            case 0x00000039: productName = StringResources.StringTable.GetMessage(11792); break;
                        }

                }
            }

            // Empty on every path that matched nothing.
            return productName;
        }

        /// <summary>
        /// Resolves in a fixed order: the Windows 10 override first, then the integer before the
        /// first dot of the registry CurrentVersion, then the runtime's major version when the
        /// registry gives an empty string. For example, "6.3" gives 6.
        /// </summary>
        public static Int32 MajorVersion()
        {
            if (IsWindows10()) { return 10; }

            var version = ReadRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion", "");
            if (!String.IsNullOrEmpty(version))
            {
                // Int32.Parse throws a FormatException when the text before the dot is not a
                // number, and the exception reaches the caller.
                return Int32.Parse(version.Split('.')[0]);
            }
            else
            {
                return System.Environment.OSVersion.Version.Major;
            }

        }

        /// <summary>
        /// Uses the same order as MajorVersion but takes the integer after the first dot. For
        /// example, "6.3" gives 3.
        /// </summary>
        public static Int32 MinorVersion()
        {
            if (IsWindows10()) { return 0; }

            var version = ReadRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion", "");
            if (!String.IsNullOrEmpty(version))
            {
                // Expects a dot in the value. Without one, index 1 does not exist and an
                // IndexOutOfRangeException reaches the caller.
                return Int32.Parse(version.Split('.')[1]);
            }
            else
            {
                return System.Environment.OSVersion.Version.Minor;
            }
        }

        /// <summary>
        /// The "1" default is used only when the key opens but has no CurrentBuild value. If the
        /// key itself cannot be read, ReadRegistryValue returns an empty string and Int32.Parse
        /// throws a FormatException.
        /// </summary>
        public static Int32 BuildNumber()
        {
            var build = ReadRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentBuild", "1");
            return Int32.Parse(build);
        }

        /// <summary>
        /// Calls four helpers, each of which rereads the registry, and the Version constructor
        /// throws if any part is negative. For example, with the override active and CurrentBuild
        /// "1234", the result is 10.0.1234.0.
        /// </summary>
        public static Version FullVersion()
        {
            return new Version(MajorVersion(), MinorVersion(), BuildNumber(), Revision());
        }

        /// <summary>
        /// The runtime's revision is used only when the Windows 10 override does not apply. Under
        /// the override the fourth part is always 0.
        /// </summary>
        public static Int32 Revision()
        {
            if (IsWindows10()) { return 0; }

            return System.Environment.OSVersion.Version.Revision;
        }

        /// <summary>
        /// Produces the four-part dotted text of FullVersion, such as "10.0.1234.0", and carries
        /// the same exceptions from the registry parsing.
        /// </summary>
        public System.String Title()
        {
            return FullVersion().ToString();
        }

        /// <summary>
        /// Splits the path on backslashes: the first segment, upper-cased, picks the hive, and the
        /// rest are rejoined as the subkey. For example, the CurrentVersion path used above becomes
        /// LocalMachine plus "SOFTWARE\Microsoft\Windows NT\CurrentVersion".
        /// </summary>
        private static string ReadRegistryValue(string keyPath, string valueName, string defaultValue)
        {
            // Stays empty for an unknown hive, a path with no subkey, a subkey that cannot be
            // opened, or any exception. So defaultValue is returned only when the key opens and
            // the value is absent.
            string result = "";
            string separator = "";
            string subKeyPath = "";

            try
            {
                Microsoft.Win32.RegistryKey key = null;
                string[] parts = keyPath.Split('\\');

                if (parts.Length > 0)
                {
                    // Upper-casing makes the hive match case-insensitive, so "hkey_local_machine"
                    // works too. The subkey keeps its case, and the registry treats key names
                    // case-insensitively anyway.
                    parts[0] = parts[0].ToUpper();

                    if (parts[0] == "HKEY_CLASSES_ROOT")
                        key = Microsoft.Win32.Registry.ClassesRoot;
                    else if (parts[0] == "HKEY_CURRENT_USER")
                        key = Microsoft.Win32.Registry.CurrentUser;
                    else if (parts[0] == "HKEY_LOCAL_MACHINE")
                        key = Microsoft.Win32.Registry.LocalMachine;
                    else if (parts[0] == "HKEY_USERS")
                        key = Microsoft.Win32.Registry.Users;
                    else if (parts[0] == "HKEY_CURRENT_CONFIG")
                        key = Microsoft.Win32.Registry.CurrentConfig;

                    if (key != null)
                    {
                        // Starts at index 1 to skip the hive, and adds a separator only from the
                        // second segment on. For example, parts {HIVE, A, B} give "A\B".
                        for (int i = 1; i < parts.Length; i++)
                        {
                            subKeyPath = subKeyPath + separator + parts[i];
                            separator = "\\";
                        }

                        if (subKeyPath != "")
                        {
                            // Opens read-only, since OpenSubKey is called without the writable
                            // flag. Null means the subkey does not exist or could not be opened.
                            key = key.OpenSubKey(subKeyPath);

                            if (key != null)
                            {
                                // The cast throws an InvalidCastException for a value stored as a
                                // non-string type such as a DWORD. The empty catch then makes the
                                // method return an empty string.
                                result = (string)key.GetValue(valueName, defaultValue);
                                key.Close();
                            }
                        }
                    }
                }
            }
            catch
            { }

            return result;
        }

        /// <summary>
        /// Every call reads ProductName from the registry again. Name, MajorVersion, MinorVersion
        /// and Revision all depend on it, so FullVersion reads that value three times.
        /// </summary>
        private static Boolean IsWindows10()
        {
            var v = ReadRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "");

            // True only when ProductName starts with "Windows 10", compared
            // case-insensitively. A value such as "Windows 8.1 Pro" gives false, and an empty result
            // gives false.
            return v.StartsWith("Windows 10", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns a GUID-formatted identifier derived from a network address and the current user
        /// name. It stays the same for the same user as long as the first operational interface and
        /// its address stay the same.
        /// </summary>
        public System.String Render()
        {
            // Takes the physical address of the first interface whose status is Up, in the order
            // the enumeration returns them. Only when no interface is Up does FirstOrDefault give
            // null, and then the OS display name from Name is used.
            var ntName = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nInterface => nInterface.OperationalStatus == OperationalStatus.Up)
                .Select(nInterface => nInterface.GetPhysicalAddress().ToString())
                .FirstOrDefault() ?? Name;

            if(ntName == null) { ntName = string.Empty; }

            // Concatenates with no separator. For example, address "00155D010203" and user name
            // "builder" hash the text "00155D010203builder".
            string machineName = ntName + Environment.UserName;
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(machineName));
                // The Guid byte-array constructor needs exactly 16 bytes, which is the length of
                // every MD5 digest. ToString then gives the 36-character hyphenated form.
                Guid result = new Guid(hash);
                return result.ToString();
            }
        }

        /// <summary>
        /// Sequential layout keeps the fields in declared order, so the native call can fill them
        /// by position. Field order and sizes must not change, or the Size value and the data the
        /// call writes will no longer match this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct OsVersionInfoEx
        {
            /// <summary>
            /// Set by callers to Marshal.SizeOf of this struct before each GetVersionEx call.
            /// </summary>
            public Int32 Size;
            public Int32 MajorVersionNumber;
            public Int32 MinorVersionNumber;
            public Int32 BuildNumberValue;
            public Int32 PlatformId;

            /// <summary>
            /// Marshaled inline as a fixed 128-character buffer. With the default ANSI character
            /// set of these imports, each character takes one byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String CsdVersion;
            public Int16 ServicePackMajor;
            public Int16 ServicePackMinor;
            /// <summary>
            /// Holds the edition flag bits that Description tests. It is signed, so a set top bit
            /// would make the value negative, but the masks tested here stay in the low bits.
            /// </summary>
            public Int16 SuiteMask;
            /// <summary>
            /// Compared with 1 and 3 in Name and Description, where 1 leads to client names and 3
            /// to server names.
            /// </summary>
            public Byte ProductType;
            public Byte Reserved;
        }

    }
}
