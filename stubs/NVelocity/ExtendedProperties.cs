// Stand-in for the NVelocity library: only the members that NVelocityHelper calls.
using System.Collections.Generic;

namespace Commons.Collections
{
    /// <summary>
    /// Stores settings by key for later lookup; adding an existing key overwrites its value in this
    /// stub, whereas Commons Collections appends the new value to it.
    /// </summary>
    public class ExtendedProperties
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        public void AddProperty(string key, object value)
        {
            properties[key] = value;
        }

        internal string GetString(string key, string defaultValue)
        {
            object value;
            return properties.TryGetValue(key, out value) ? value.ToString() : defaultValue;
        }
    }
}
