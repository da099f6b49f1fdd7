/*
 * Stores and reads string values in the current user's registry under one fixed settings key,
 * behind the IFileLocator contract. Locate and SetString open that key on each call and may
 * descend into a named subkey, while DeleteFile works only on values directly under the main key.
 * Off Windows no key exists, so reads return the default and writes and deletes do nothing.
 */
using Microsoft.Win32;
using System;
using App.Files.Contracts;

namespace RegistrySettings
{
    public class RegistryStore : IFileLocator
    {
        /// <summary>
        /// CreateSubKey opens the key or creates it if absent, and returns it writable. Without a
        /// registry (off Windows) there is no key: null, which every caller already allows for.
        /// </summary>
        public static RegistryKey OpenSettingsKey()
        {
            if (!OperatingSystem.IsWindows())
                return null;
            return Registry.CurrentUser.CreateSubKey("Software\\Melvidor\\SOLVITEC\\UserSettings");
        }

        public string Locate(string name, string Default = null, string section = null)
        {
            var key = OpenSettingsKey();

            // CreateSubKey also creates the section if it is absent, so even a read leaves an
            // empty subkey behind.
            if (key != null && !string.IsNullOrEmpty(section))
                key = key.CreateSubKey(section);

            if (key != null)
            {
                var val = key.GetValue(name);

                // Any stored type is returned as text; for example, a DWORD of 5 comes back as
                // "5".
                if (val != null)
                    return val.ToString();
            }

            return Default;
        }

        public void SetString(string name, string val, string section = null)
        {
            var key = OpenSettingsKey();

            if (key != null && !string.IsNullOrEmpty(section))
                key = key.CreateSubKey(section);

            key?.SetValue(name, val);
            // Flush asks the system to write the key to disk now rather than at a time of its own
            // choosing.
            key?.Flush();
        }

        public void DeleteFile(string name)
        {
            var key = OpenSettingsKey();            

            if (key?.GetValue(name) != null)
            {
                // The value can vanish between the check and the delete. DeleteValue then throws
                // ArgumentException, which is ignored because the value is gone either way.
                try
                {
                    key.DeleteValue(name);
                }
                catch (ArgumentException)
                {

                }
            }
        }
    }
}
