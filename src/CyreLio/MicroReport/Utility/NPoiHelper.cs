/*
 * Wraps NPOI calls for building and editing legacy .xls workbooks. It can load a template file or
 * start an empty workbook, stamp document metadata, add, clone and remove sheets, merge cell
 * ranges, style rectangles of cells and save. Instance methods receive the workbook and sheet as
 * arguments and keep no state, so one helper can serve many workbooks. Merging relies on
 * GetCellsRangeAddress listing region indexes from highest to lowest, which lets MergeRegion
 * delete overlapping regions one by one before adding the new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace CyreLio.MicroReport.Utility
{
    public class NPoiHelper
    {
        /// <summary>
        /// 判断工作表名称是否合法
        /// </summary>
        public static bool IsValidSheetName(string sheetName)
        {
            // Enforces Excel's sheet-name rules: 1 to 31 characters and none of * / : ? [ \ ].
            if (string.IsNullOrEmpty(sheetName))
                return false;
            int length = sheetName.Length;
            if (length < 1 || length > 31)
                return false;
            for (int i = 0; i < length; i++)
            {
                switch (sheetName[i])
                {
                    case '*':
                    case '/':
                    case ':':
                    case '?':
                    case '[':
                    case '\\':
                    case ']':
                        return false;
                }
            }
            return true;
        }

        public static string GetFirstSheetName(string fileName)
        {
            NPoiHelper helper = new NPoiHelper();
            // Loads the whole file only to read the first sheet's name; a workbook with no sheets
            // gives "".
            HSSFWorkbook workbook = helper.CreateWorkbook(fileName);
            if (workbook.NumberOfSheets > 0)
                return workbook.GetSheetName(0);
            return string.Empty;
        }

        public HSSFWorkbook CreateWorkbook()
        {
            return new HSSFWorkbook();
        }

        public HSSFWorkbook CreateWorkbook(string templateFileName)
        {
            // The workbook is built from the stream inside the using block, so the file is
            // released once the constructor returns.
            using (FileStream stream = new FileStream(templateFileName, FileMode.Open, FileAccess.Read))
                return new HSSFWorkbook(stream);
        }

        public void SetDocumentSummaryInformation(HSSFWorkbook workbook)
        {
            if (workbook == null)
                return;
            // Replaces any existing document summary with fixed category, company and manager
            // values; a null workbook is ignored, as in SetSummaryInformation.
            DocumentSummaryInformation info = PropertySetFactory.CreateDocumentSummaryInformation();
            info.Category = "文档";
            info.Company = "示例公司";
            info.Manager = "report-author";
            workbook.DocumentSummaryInformation = info;
        }

        public void SetSummaryInformation(HSSFWorkbook workbook)
        {
            if (workbook == null)
                return;
            SummaryInformation info = PropertySetFactory.CreateSummaryInformation();
            info.ApplicationName = "报表文件";
            info.Author = "report-author";
            info.Comments = "复杂定义报表文件";
            info.LastAuthor = "report-author";
            info.Subject = "没有主题";
            info.Title = "标题";
            workbook.SummaryInformation = info;
        }

        public void SaveWorkbookToFile(HSSFWorkbook workbook, string fileName)
        {
            try
            {
                // FileMode.Create truncates an existing file of the same name. On failure the
                // caller gets a plain Exception whose message holds the file name and the original
                // stack trace, not the original exception.
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                    workbook.Write(stream);
            }
            catch (Exception ex)
            {
                string message = "保存文件失败 " + fileName + "\r\n" + ex.StackTrace;
                throw new Exception(message);
            }
        }

        public ISheet AppendWorksheet(HSSFWorkbook workbook)
        {
            return workbook.CreateSheet();
        }

        public ISheet AppendWorksheet(HSSFWorkbook workbook, string sheetName)
        {
            return workbook.CreateSheet(sheetName);
        }

        public ISheet AppendWorksheet(HSSFWorkbook workbook, string sheetName, string sourceWorksheetName)
        {
            // A source name not found in the workbook falls back to a new blank sheet instead of a
            // clone.
            if (workbook.GetSheetIndex(sourceWorksheetName) == -1)
                return AppendWorksheet(workbook, sheetName);
            return AppendWorksheet(workbook, sheetName, workbook.GetSheetIndex(sourceWorksheetName));
        }

        public ISheet AppendWorksheet(HSSFWorkbook workbook, string sheetName, int sourceWorksheetIndex)
        {
            ISheet sheet = null;
            if (sourceWorksheetIndex < 0)
                sheet = AppendWorksheet(workbook);
            else
                sheet = workbook.CloneSheet(sourceWorksheetIndex);
            // The clone or new sheet keeps its generated name when another sheet already uses
            // sheetName, so callers should read the returned sheet's name rather than assume it.
            if (workbook.GetSheetIndex(sheetName) == -1)
                workbook.SetSheetName(workbook.GetSheetIndex(sheet), sheetName);
            return sheet;
        }

        public void RemoveWorksheet(HSSFWorkbook workbook, ISheet worksheet)
        {
            RemoveWorksheet(workbook, workbook.GetSheetIndex(worksheet));
        }

        public void RemoveWorksheet(HSSFWorkbook workbook, string sheetName)
        {
            RemoveWorksheet(workbook, workbook.GetSheetIndex(sheetName));
        }

        public void RemoveWorksheet(HSSFWorkbook workbook, int sheetIndex)
        {
            // A lookup that found nothing yields -1, so removing an unknown sheet or name does
            // nothing.
            if (sheetIndex < 0)
                return;
            workbook.RemoveSheetAt(sheetIndex);
        }

        /// <summary>
        /// 获取单元格所在的合并区域索引，没有则返回-1
        /// </summary>
        public int GetCellRangeAddress(ISheet worksheet, int rowIndex, int colIndex)
        {
            int index = -1;
            List<int> indexes = GetCellsRangeAddress(worksheet, rowIndex, colIndex, rowIndex, colIndex);
            // With a single cell as the query, this returns the highest-indexed merged region
            // covering it.
            if (indexes.Count > 0)
                index = indexes[0];
            return index;
        }

        /// <summary>
        /// 获取与指定区域相交的所有合并区域索引（由大到小）
        /// </summary>
        public List<int> GetCellsRangeAddress(ISheet worksheet, int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            List<int> indexes = new List<int>();
            // Walking from last to first makes the list descending, which MergeRegion needs:
            // removing a region shifts the indexes after it, so deleting larger indexes first
            // keeps the smaller ones valid.
            for (int i = worksheet.NumMergedRegions - 1; i > -1; i--)
            {
                CellRangeAddress region = worksheet.GetMergedRegion(i);
                // A region spanning every row of its columns only needs its columns to overlap the
                // query, one spanning every column only its rows, and one spanning both always
                // matches.
                if (region.IsFullColumnRange)
                {
                    if (region.IsFullRowRange)
                        indexes.Add(i);
                    else if (region.FirstColumn <= endColIndex && region.LastColumn >= startColIndex)
                        indexes.Add(i);
                }
                else if (region.IsFullRowRange)
                {
                    if (region.FirstRow <= endRowIndex && region.LastRow >= startRowIndex)
                        indexes.Add(i);
                }
                else if (region.FirstRow <= endRowIndex && region.LastRow >= startRowIndex
                    && region.FirstColumn <= endColIndex && region.LastColumn >= startColIndex)
                {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        public void MergeRegion(ISheet worksheet, int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            List<int> indexes = GetCellsRangeAddress(worksheet, startRowIndex, startColIndex, endRowIndex, endColIndex);
            foreach (int index in indexes)
            {
                worksheet.RemoveMergedRegion(index);
            }
            // Clearing every intersecting region first keeps merged regions from overlapping; a
            // region that only partly overlaps is dropped whole, not trimmed.
            worksheet.AddMergedRegion(new CellRangeAddress(startRowIndex, endRowIndex, startColIndex, endColIndex));
        }

        public void SetCellsStyle(ISheet worksheet, ICellStyle cellStyle, int startRow, int startCol, int endRow, int endCol)
        {
            for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
            {
                IRow row = worksheet.GetRow(rowIndex);
                // Missing rows and cells are created so every cell in the inclusive rectangle gets
                // the style, and all of them share the one style object.
                row = row ?? worksheet.CreateRow(rowIndex);
                for (int colIndex = startCol; colIndex <= endCol; colIndex++)
                {
                    ICell cell = row.GetCell(colIndex);
                    cell = cell ?? row.CreateCell(colIndex);
                    cell.CellStyle = cellStyle;
                }
            }
        }

        public ICellStyle GetCellStyle(HSSFWorkbook workbook, ISheet worksheet, int rowIndex, int colIndex)
        {
            // Always returns a new style, copied from the cell's style when the cell exists.
            ICellStyle style = workbook.CreateCellStyle();
            // Each call adds a style to the workbook, so calling it per cell grows the workbook's
            // style table.
            ICell cell = worksheet.GetRow(rowIndex)?.GetCell(colIndex);
            if (cell != null)
                style.CloneStyleFrom(cell.CellStyle);
            return style;
        }

        public string GetCellText(HSSFWorkbook workbook, ISheet worksheet, int rowIndex, int colIndex)
        {
            ICell cell = worksheet.GetRow(rowIndex)?.GetCell(colIndex);
            // Numeric, formula, boolean and blank cells all give "", as does a missing row or
            // cell.
            if (cell != null && cell.CellType == CellType.String && !string.IsNullOrEmpty(cell.StringCellValue))
                return cell.StringCellValue;
            return "";
        }
    }
}
