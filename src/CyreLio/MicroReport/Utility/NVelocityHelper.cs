/*
 * Renders NVelocity templates against one shared context of named values that callers fill through
 * Add. A template can be a file from the configured directory or text passed in directly. Init
 * builds the engine with a file resource loader rooted at that directory and gb2312 input and
 * output, then creates the context. Both rendering methods merge the context into a StringWriter
 * and return its text. Values stay in the context for every later render on the same instance, and
 * NVE or getNVE hand out one static instance so callers share a single engine and context.
 */
using System.IO;
using Commons.Collections;
using NVelocity;
using NVelocity.App;
using NVelocity.Context;

namespace CyreLio.MicroReport.Utility
{
    public class NVelocityHelper
    {
        private VelocityEngine velocity = null;

        /// <summary>
        /// Never cleared, so keys added through Add build up across renders, and putting an
        /// existing key again replaces its value.
        /// </summary>
        private IContext context = null;

        /// <summary>
        /// Created lazily by NVE or getNVE; whichever runs first fixes the template directory of
        /// the shared instance.
        /// </summary>
        private static NVelocityHelper ve = null;

        private string templateDir = "/Template";

        public NVelocityHelper(string ps_TemplateDir)
        {
            // The directory must be set before Init runs, because Init reads templateDir to
            // configure the loader path.
            templateDir = ps_TemplateDir;
            Init();
        }
        /// <summary>
        /// Keeps the field's default template directory "/Template".
        /// </summary>
        public NVelocityHelper()
        {
            Init();
        }

        void Init()
        {
            velocity = new VelocityEngine();
            ExtendedProperties props = new ExtendedProperties();
            props.AddProperty("resource.loader", "file");
            props.AddProperty("file.resource.loader.path", templateDir);
            //编码格式可以处理对应的字符集避免中文乱码
            props.AddProperty("input.encoding", "gb2312"); 
            props.AddProperty("output.encoding", "gb2312");
            velocity.Init(props);
            context = new VelocityContext();
        }

        public void Add(string key, object value)
        {
            // Init already creates the context, so this branch only matters if the context is
            // unset.
            if (context == null)
            {
                context = new VelocityContext();
            }
            context.Put(key, value);
        }

        public string GetStringFromVm(string ps_TemplateFileName)
        {
            // The file loader resolves the name relative to the directory given to Init.
            NVelocity.Template t = velocity.GetTemplate(ps_TemplateFileName);
            StringWriter writer = new StringWriter();
            //混合变量到模板的输出
            t.Merge(context, writer);

            string s = writer.GetStringBuilder().ToString();
            writer.Flush();
            writer.Close();
            writer.Dispose();
            return s;
        }

        public string GetStringFromSource(string ps_SourceStr)
        {
            StringWriter writer = new StringWriter();

            // Renders the given text as a template without loading a file; "log" is only the tag
            // the engine attaches to its log messages.
            velocity.Evaluate(context, writer, "log", ps_SourceStr);

            string s = writer.GetStringBuilder().ToString();
            writer.Flush();
            writer.Close();
            writer.Dispose();
            return s;
        }

        #region 静态

        public static NVelocityHelper NVE
        {
            get
            {
                if (ve == null)
                {
                    ve = new NVelocityHelper();
                }
                return ve;
            }
        }

        /// <summary>
        /// If the shared instance already exists, ps_TemplateDir is ignored and the instance keeps
        /// its first directory.
        /// </summary>
        public static NVelocityHelper getNVE(string ps_TemplateDir)
        {
            if (ve == null)
            {
                ve = new NVelocityHelper(ps_TemplateDir);
            }
            return ve;
        }

        /// <summary>
        /// Uses the shared instance, so NVE or getNVE has to run first.
        /// </summary>
        public static string GetStringFromVmStatic(string ps_TemplateFileName)
        {
            return ve.GetStringFromVm(ps_TemplateFileName);
        }

        public string GetStringFromSourceStatic(string ps_SourceStr)
        {
            return ve.GetStringFromSource(ps_SourceStr);
        }

        #endregion
    }
}
