// Stand-in for the NVelocity library: only the members that NVelocityHelper calls.
using System.IO;
using System.Text;
using Commons.Collections;
using NVelocity.Context;

namespace NVelocity.App
{
    public class VelocityEngine
    {
        private string templatePath = ".";

        private Encoding inputEncoding = Encoding.UTF8;

        public void Init(ExtendedProperties props)
        {
            templatePath = props.GetString("file.resource.loader.path", templatePath);
            inputEncoding = Encoding.GetEncoding(props.GetString("input.encoding", inputEncoding.WebName));
        }

        public Template GetTemplate(string name)
        {
            return new Template(File.ReadAllText(Path.Combine(templatePath, name), inputEncoding));
        }

        /// <summary>
        /// logTag only names the evaluation in the real engine's log; this stand-in keeps no log.
        /// </summary>
        public bool Evaluate(IContext context, TextWriter writer, string logTag, string source)
        {
            new Template(source).Merge(context, writer);
            return true;
        }
    }
}
