/*
 * Starts the settings window on the file named by the first argument, or on MicroReport.xml in the
 * program folder when no argument is given.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ExcelFilterExport
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点，参数为报表设置文件，缺省为程序目录下的MicroReport.xml
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string fileName = args.Length > 0 ? args[0] : Path.Combine(Application.StartupPath, "MicroReport.xml");
            Application.Run(new MainForm(fileName));
        }
    }
}
