// Replaces System.Management's WMI result set: the objects a ManagementObjectSearcher found.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// Unlike System.Management's class, this stub has no Count and is not IDisposable.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(params ManagementObject[] objects)
        {
            items = new List<ManagementObject>(objects);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
