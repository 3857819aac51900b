// Replaces System.Management's WMI searcher (Mono's throws NotImplementedException). It answers the two
// queries AlsaTec makes, Win32_BaseBoard and Win32_processor, from this machine's identity files.
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// One object for the WMI class after FROM; other classes are not answered.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            string wmiClass = query.Substring(query.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
            var obj = new ManagementObject();
            if (wmiClass.Equals("Win32_BaseBoard", StringComparison.OrdinalIgnoreCase))
                obj.Properties["SerialNumber"] = ReadFirst("/sys/class/dmi/id/board_serial", "/etc/machine-id", "/var/lib/dbus/machine-id");
            else if (wmiClass.Equals("Win32_processor", StringComparison.OrdinalIgnoreCase))
                obj.Properties["ProcessorId"] = ProcessorId();
            else
                throw new NotSupportedException("This WMI replacement does not answer: " + query);
            return new ManagementObjectCollection(obj);
        }

        /// <summary>
        /// The first of the files that can be read and is not blank, trimmed; null if none.
        /// </summary>
        private static string ReadFirst(params string[] paths)
        {
            foreach (string path in paths)
            {
                try
                {
                    string text = File.ReadAllText(path).Trim();
                    if (text.Length > 0) return text;
                }
                catch (Exception) { } // board_serial is root-only on most systems
            }
            return null;
        }

        /// <summary>
        /// 16 hex digits, as WMI gives: a hash of the first processor's vendor, family, model,
        /// stepping and flags, or of the machine id when /proc/cpuinfo can't be read.
        /// </summary>
        private static string ProcessorId()
        {
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "flags" };
            string source = null;
            try
            {
                var first = File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim().Length > 0);
                source = string.Join("\n", first.Where(l => keys.Contains(l.Split(':')[0].Trim())));
            }
            catch (Exception) { }
            if (string.IsNullOrEmpty(source)) source = ReadFirst("/etc/machine-id", "/var/lib/dbus/machine-id");
            if (source == null) return null;
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
                return string.Concat(hash.Take(8).Select(b => b.ToString("X2")));
            }
        }
    }
}
