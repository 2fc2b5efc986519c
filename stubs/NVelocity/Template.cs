// Stand-in for the NVelocity library: only the members that NVelocityHelper calls. It replaces
// the references $name, ${name} and $name.Property; it has no directives.
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using NVelocity.Context;

namespace NVelocity
{
    public class Template
    {
        private static readonly Regex reference = new Regex(@"\$(?:\{(?<path>[A-Za-z][\w-]*(?:\.[A-Za-z]\w*)*)\}|(?<path>[A-Za-z][\w-]*(?:\.[A-Za-z]\w*)*))");

        private string text;

        internal Template(string text)
        {
            this.text = text;
        }

        public void Merge(IContext context, TextWriter writer)
        {
            writer.Write(reference.Replace(text, match =>
            {
                string[] names = match.Groups["path"].Value.Split('.');
                object value = context.Get(names[0]);
                for (int i = 1; i < names.Length && value != null; i++)
                {
                    PropertyInfo property = value.GetType().GetProperty(names[i], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    value = property == null ? null : property.GetValue(value, null);
                }
                // A reference with no value is written as it stands in the template.
                return value == null ? match.Value : value.ToString();
            }));
        }
    }
}
