/*
 * Reads report details as trimmed strings from the subkey of HKEY_CLASSES_ROOT named by
 * Variables.regcode, opened read-only; getUID instead takes Form1.GetMachineSerialNumber.
 */
using Microsoft.Win32;

namespace DataWipe
{
    /// <summary>
    /// Report details kept under the program's registry key; each is null when absent.
    /// </summary>
    public static class Methods
    {
        public static string getUID() => Form1.GetMachineSerialNumber();

        public static string getTechnician() => Read(Variables.prooptname);

        public static string getEvidenceType() => Read("EvidenceType");

        public static string getNotes() => Read("Notes");

        public static string suppliedHashAlgorithm() => Read("HashAlgorithm");

        public static string getLocation() => Read("Location");

        public static string wipeMethod() => Read("WipeMethod");

        private static string Read(string name)
        {
            using (RegistryKey root = Registry.ClassesRoot.OpenSubKey(Variables.regcode, false))
            {
                // A missing key or value gives null; a non-string value is turned into text by
                // ToString.
                return root?.GetValue(name)?.ToString().Trim();
            }
        }
    }
}
