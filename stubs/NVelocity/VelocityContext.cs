// Stand-in for the NVelocity library: only the members that NVelocityHelper calls.
using System.Collections.Generic;
using NVelocity.Context;

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        private Dictionary<string, object> values = new Dictionary<string, object>();

        public void Put(string key, object value)
        {
            values[key] = value;
        }

        public object Get(string key)
        {
            object value;
            values.TryGetValue(key, out value);
            return value;
        }
    }
}
