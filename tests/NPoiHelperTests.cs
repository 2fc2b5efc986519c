/*
 * Tests the NPOI workbook helper on in-memory sheets and saved files: adding, copying and removing
 * sheets, sheet name rules, saving and reopening with summary information, merged region lookup
 * and replacement, and cell styles and text. xUnit creates a new class instance per test, so each
 * test gets its own helper.
 */
using System.IO;
using CyreLio.MicroReport.Utility;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Xunit;

public class NPoiHelperTests
{
    NPoiHelper helper = new NPoiHelper();

    [Fact]
    public void BuildsSavesAndReopensAWorkbook()
    {
        HSSFWorkbook workbook = helper.CreateWorkbook();
        ISheet data = helper.AppendWorksheet(workbook, "数据");
        data.CreateRow(0).CreateCell(0).SetCellValue("Total");
        // Copy is cloned from 数据, so the cell written above must reappear in it after reopening;
        // Scratch is added and removed to check removal by name.
        ISheet copy = helper.AppendWorksheet(workbook, "Copy", "数据");
        helper.AppendWorksheet(workbook, "Scratch");
        helper.RemoveWorksheet(workbook, "Scratch");
        helper.SetSummaryInformation(workbook);
        helper.SetDocumentSummaryInformation(workbook);
        string file = Path.GetTempFileName();
        helper.SaveWorkbookToFile(workbook, file);

        Assert.Equal("数据", NPoiHelper.GetFirstSheetName(file));
        HSSFWorkbook template = helper.CreateWorkbook(file);
        Assert.Equal(2, template.NumberOfSheets);
        Assert.Equal("Total", helper.GetCellText(template, template.GetSheet("Copy"), 0, 0));
        // These values are set by the two summary calls and must survive saving and reopening.
        Assert.Equal("report-author", template.SummaryInformation.Author);
        Assert.Equal("文档", template.DocumentSummaryInformation.Category);
    }

    [Fact]
    public void SheetRulesForNamesSourcesAndRemoval()
    {
        HSSFWorkbook workbook = helper.CreateWorkbook();
        ISheet data = helper.AppendWorksheet(workbook, "Data");
        data.CreateRow(0).CreateCell(0).SetCellValue("x");
        // An unknown source gives an empty new sheet; a taken name is left to NPOI's naming.
        Assert.Null(helper.AppendWorksheet(workbook, "New", "Missing").GetRow(0));
        // The source sheet can also be given by index; index 0 is Data.
        ISheet clone = helper.AppendWorksheet(workbook, "Data", 0);
        Assert.NotEqual("Data", clone.SheetName);
        Assert.Equal("x", clone.GetRow(0).GetCell(0).StringCellValue);
        // Removing an unknown name does nothing, and removal by sheet object deletes the clone,
        // leaving Data and New; a workbook with no sheets gives an empty first name.
        helper.RemoveWorksheet(workbook, "Missing");
        helper.RemoveWorksheet(workbook, clone);
        Assert.Equal(2, workbook.NumberOfSheets);
        Assert.Equal("", NPoiHelper.GetFirstSheetName(SaveEmpty()));

        Assert.True(NPoiHelper.IsValidSheetName("报表 2024"));
        // Rejected: null, empty, more than 31 characters, or any of / * ? [ ] or a backslash;
        // spaces and non-ASCII text are allowed.
        foreach (string name in new[] { null, "", new string('a', 32), "a/b", "a*", "a?", "[a", "a]", "a\\b" })
            Assert.False(NPoiHelper.IsValidSheetName(name));
    }

    string SaveEmpty()
    {
        string file = Path.GetTempFileName();
        helper.SaveWorkbookToFile(helper.CreateWorkbook(), file);
        return file;
    }

    [Fact]
    public void SaveFailureNamesTheFile()
    {
        string file = Path.Combine(Path.GetTempPath(), "no-such-folder", "out.xls");
        // The failure is rethrown as a plain Exception whose message includes the target path.
        System.Exception ex = Assert.Throws<System.Exception>(() => helper.SaveWorkbookToFile(helper.CreateWorkbook(), file));
        Assert.Contains(file, ex.Message);
    }

    [Fact]
    public void MergeReplacesTheRegionsItOverlaps()
    {
        ISheet sheet = helper.CreateWorkbook().CreateSheet("s");
        sheet.AddMergedRegion(new CellRangeAddress(0, 1, 0, 1));
        sheet.AddMergedRegion(new CellRangeAddress(5, 6, 5, 6));
        sheet.AddMergedRegion(new CellRangeAddress(3, 3, 1, 2));
        // Arguments run first row, first column, last row, last column: rows 1 to 3 of column 1
        // overlap A1:B2 and B4:C4, returned as indexes 2 then 0; -1 means no region covers the
        // cell.
        Assert.Equal(new[] { 2, 0 }, helper.GetCellsRangeAddress(sheet, 1, 1, 3, 1));
        Assert.Equal(-1, helper.GetCellRangeAddress(sheet, 4, 4));

        // A2:C4 overlaps A1:B2 and B4:C4, so both are removed and the new region follows the
        // untouched F6:G7, leaving two, with C3 in region 1.
        helper.MergeRegion(sheet, 1, 0, 3, 2);
        Assert.Equal(2, sheet.NumMergedRegions);
        Assert.Equal(1, helper.GetCellRangeAddress(sheet, 2, 2));
        Assert.Equal("A2:C4", sheet.GetMergedRegion(1).FormatAsString());
        Assert.Equal("F6:G7", sheet.GetMergedRegion(0).FormatAsString());
    }

    [Fact]
    public void FullRowAndColumnRegionsOverlapByTheirOneAxis()
    {
        ISheet sheet = helper.CreateWorkbook().CreateSheet("s");
        // A region spanning all rows (0 to 65535) or all columns (0 to 255) is matched on its
        // other axis alone.
        sheet.AddMergedRegion(new CellRangeAddress(0, 65535, 2, 3));
        sheet.AddMergedRegionUnsafe(new CellRangeAddress(7, 8, 0, 255));
        Assert.Equal(0, helper.GetCellRangeAddress(sheet, 500, 3));
        Assert.Equal(1, helper.GetCellRangeAddress(sheet, 8, 200));
        Assert.Equal(-1, helper.GetCellRangeAddress(sheet, 0, 0));
    }

    [Fact]
    public void StylesAndTextOfCells()
    {
        HSSFWorkbook workbook = helper.CreateWorkbook();
        ISheet sheet = workbook.CreateSheet("s");
        ICellStyle bold = workbook.CreateCellStyle();
        bold.Alignment = HorizontalAlignment.Center;
        helper.SetCellsStyle(sheet, bold, 1, 1, 2, 2);
        // SetCellsStyle creates the rows and cells inside rows 1 to 2 and columns 1 to 2, and
        // leaves cells outside that area absent.
        Assert.Equal(bold.Index, sheet.GetRow(2).GetCell(2).CellStyle.Index);
        Assert.Null(sheet.GetRow(1).GetCell(0));

        ICellStyle copy = helper.GetCellStyle(workbook, sheet, 1, 1);
        // GetCellStyle returns a new style copied from the cell's, not the cell's own object; an
        // absent cell or row gives a default style.
        Assert.NotSame(bold, copy);
        Assert.Equal(HorizontalAlignment.Center, copy.Alignment);
        Assert.Equal(HorizontalAlignment.General, helper.GetCellStyle(workbook, sheet, 1, 5).Alignment);
        Assert.Equal(HorizontalAlignment.General, helper.GetCellStyle(workbook, sheet, 9, 0).Alignment);

        sheet.GetRow(1).GetCell(1).SetCellValue("文本");
        sheet.GetRow(1).GetCell(2).SetCellValue(3.5);
        Assert.Equal("文本", helper.GetCellText(workbook, sheet, 1, 1));
        // Only string cells give text; the numeric cell and absent cells or rows all give an empty
        // string.
        Assert.Equal("", helper.GetCellText(workbook, sheet, 1, 2));
        Assert.Equal("", helper.GetCellText(workbook, sheet, 1, 7));
        Assert.Equal("", helper.GetCellText(workbook, sheet, 9, 0));
    }
}
