// Replaces System.Management's WMI object: its properties by name.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject
    {
        internal Dictionary<string, object> Properties { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
