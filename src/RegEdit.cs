using System;
using System.Globalization;
using Microsoft.Win32;

namespace FreeSky
{
    public class RegEdit
    {
        /// <summary>
        /// Returns a registry value as text ("1" for a DWORD 1), or null when the key or the value
        /// is absent. keyName is read in the process's own view; when that finds nothing on a
        /// 64-bit system, keyName64 is read in the 64-bit view of baseKey's hive, so a 32-bit
        /// process also finds a value that is kept there. The default values are what each read
        /// returns for a missing value.
        /// </summary>
        public string readRegistryKeyMultiPlatform(string keyName, string valueName, string keyName64, RegistryKey baseKey, object defaultValue, object defaultValue64)
        {
            object value = Registry.GetValue(keyName, valueName, defaultValue);

            if (value == null && Environment.Is64BitOperatingSystem)
            {
                RegistryHive hive = baseKey == Registry.LocalMachine ? RegistryHive.LocalMachine : RegistryHive.CurrentUser;
                using (RegistryKey view = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
                using (RegistryKey key = view.OpenSubKey(keyName64.Substring(baseKey.Name.Length + 1)))
                {
                    if (key != null)
                    {
                        value = key.GetValue(valueName, defaultValue64);
                    }
                }
            }

            if (value == null)
            {
                return null;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
