using System;
using CyreLio.MicroReport.Utility;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MicroReportExample
{
    /// <summary>
    /// Usage: MicroReportExample.exe OUTPUT.xls [NAME]. Writes a one-sheet workbook whose title cell
    /// is rendered from a template, then prints the saved file's first sheet name.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            NPoiHelper helper = new NPoiHelper();
            HSSFWorkbook workbook = helper.CreateWorkbook();
            ISheet sheet = helper.AppendWorksheet(workbook, "报表");
            NVelocityHelper template = new NVelocityHelper();
            template.Add("name", args.Length > 1 ? args[1] : "World");
            sheet.CreateRow(0).CreateCell(0).SetCellValue(template.GetStringFromSource("Hello, $name!"));
            helper.MergeRegion(sheet, 0, 0, 0, 3);
            helper.SaveWorkbookToFile(workbook, args[0]);
            Console.WriteLine(NPoiHelper.GetFirstSheetName(args[0]));
        }
    }
}
