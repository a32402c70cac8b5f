// Stand-in for System.Management / WMI (Mono's System.Management throws NotImplementedException):
// answers "SELECT * FROM Win32_DiskDrive" from disk-image files in the folder named by
// the DATAWIPE_DISKS environment variable, and "SELECT * FROM Win32_BIOS" from /etc/machine-id.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> properties;
        internal ManagementObject(Dictionary<string, object> properties) { this.properties = properties; }

        /// <summary>
        /// A property that is not present gives null here, whereas System.Management throws
        /// ManagementException.
        /// </summary>
        public object this[string name] => properties.TryGetValue(name, out object v) ? v : null;

        // Image files have no partitions or other related objects.
        public ManagementObjectCollection GetRelated(string relatedClass) => new ManagementObjectCollection(new List<ManagementObject>());
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> items;
        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        const string DisksVariable = "DATAWIPE_DISKS";
        readonly string query;

        public ManagementObjectSearcher(string query) { this.query = query; }

        public ManagementObjectCollection Get()
        {
            // Only the class after FROM is read: a WHERE clause or column list is ignored and
            // every image is returned, unlike WMI, which filters the results.
            Match m = Regex.Match(query ?? "", @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase);
            string cls = m.Success ? m.Groups[1].Value : "";
            var list = new List<ManagementObject>();
            if (cls.Equals("Win32_DiskDrive", StringComparison.OrdinalIgnoreCase))
            {
                string dir = Environment.GetEnvironmentVariable(DisksVariable);
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                {
                    var files = Directory.GetFiles(dir).Select(Path.GetFullPath).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToList();
                    for (int i = 0; i < files.Count; i++)
                        list.Add(new ManagementObject(new Dictionary<string, object>
                        {
                            ["Index"] = i,
                            ["Model"] = Path.GetFileNameWithoutExtension(files[i]),
                            ["SerialNumber"] = Serial(files[i]),
                            ["InterfaceType"] = "File",
                            ["MediaType"] = "Fixed hard disk media",
                            ["Size"] = (ulong)new FileInfo(files[i]).Length,
                            ["DeviceID"] = files[i],
                        }));
                }
            }
            else if (cls.Equals("Win32_BIOS", StringComparison.OrdinalIgnoreCase))
            {
                string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                list.Add(new ManagementObject(new Dictionary<string, object> { ["SerialNumber"] = id }));
            }
            else
                throw new ManagementException("Invalid class: " + cls);
            return new ManagementObjectCollection(list);
        }

        static string Serial(string fullPath)
        {
            using (var sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(fullPath));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        public void Dispose() { }
    }
}
