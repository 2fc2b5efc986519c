/*
 * Exercises the report settings descriptors: XML round trips through files and strings, defaults
 * for absent files and blank attributes, errors on unparsable values, paths kept relative to the
 * executable folder, and shallow versus deep cloning. Sample builds a new populated object on each
 * call, so the tests compare separate builds by XML content.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelFilterExport.Descriptor;
using Xunit;

public class DescriptorTests
{
    static MicroReportDescriptor Sample()
    {
        MicroReportDescriptor settings = new MicroReportDescriptor() { ResultFileName = "out.xls", TemplateType = "xls", DataSheetName = "Sheet1", IsOpenExcel = false, IsPlainOutput = true };
        settings.ExcelDataRange = new ExcelDataRangeDescriptor() { DataStartRowIndex = 3, HasEndRow = true, DataEndRowIndex = 9, HasTitle = false, DataEndColIndex = 4 };
        settings.Filters.Add(new FilterDescriptor() { FieldName = "Amount", CompareOperator = ">", PropertyValue = "10" });
        settings.Filters.Add(new FilterDescriptor() { FieldName = "Name", CompareOperator = "=", PropertyValue = "甲" });
        return settings;
    }

    [Fact]
    public void SettingsFileRoundTripsWithRangeAndFilters()
    {
        string file = Path.GetTempFileName();
        Sample().SaveToFile(file);
        MicroReportDescriptor loaded = MicroReportDescriptor.LoadDescriptor(file);
        // GetContent gives the serialized XML, so equal content means every saved field, the range
        // and both filters came back.
        Assert.Equal(Sample().GetContent(), loaded.GetContent());
        Assert.Equal(9, loaded.ExcelDataRange.DataEndRowIndex);
        Assert.Equal(new[] { "Amount", "Name" }, loaded.Filters.Select(f => f.FieldName));
        Assert.Equal("甲", loaded.Filters[1].PropertyValue);
    }

    [Fact]
    public void RangeAndFilterRoundTripOnTheirOwn()
    {
        string file = Path.GetTempFileName();
        // One temp path is reused, so each load reads whichever descriptor was saved there last.
        Sample().ExcelDataRange.SaveToFile(file);
        Assert.Equal(Sample().ExcelDataRange.GetContent(), ExcelDataRangeDescriptor.LoadDescriptor(file).GetContent());
        Sample().Filters[0].SaveToFile(file);
        Assert.Equal(">", FilterDescriptor.LoadDescriptor(file).CompareOperator);
        Assert.Equal("10", FilterDescriptor.LoadFromContent(Sample().Filters[0].GetContent()).PropertyValue);
    }

    [Fact]
    public void MissingFileOrBlankAttributesGiveTheDefaults()
    {
        // A fresh GUID name makes sure the file does not exist, so LoadDescriptor must fall back
        // to defaults instead of throwing.
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".xml");
        string defaults = new MicroReportDescriptor().GetContent();
        Assert.Equal(defaults, MicroReportDescriptor.LoadDescriptor(missing).GetContent());
        // Empty attribute values count as absent and load the defaults rather than empty strings
        // or parse errors.
        Assert.Equal(defaults, MicroReportDescriptor.LoadFromContent("<MicroReport IsOpenExcel=\"\" ResultFileName=\"\"><ExcelDataRange TitleRowIndex=\"\" /></MicroReport>").GetContent());
        Assert.Equal(1, ExcelDataRangeDescriptor.LoadDescriptor(missing).DataStartRowIndex);
        Assert.Equal("", FilterDescriptor.LoadDescriptor(missing).FieldName);
    }

    [Fact]
    public void BadBooleanOrNumberAttributeThrows()
    {
        // Only blank attributes fall back; a present but unparsable value such as "yes" or the
        // column letter "D" raises FormatException.
        Assert.Throws<FormatException>(() => MicroReportDescriptor.LoadFromContent("<MicroReport IsPlainOutput=\"yes\" />"));
        Assert.Throws<FormatException>(() => MicroReportDescriptor.LoadFromContent("<MicroReport><ExcelDataRange DataEndColIndex=\"D\" /></MicroReport>"));
    }

    [Fact]
    public void PathsUnderTheExecutableFolderAreKeptRelative()
    {
        // A path under the executable folder is stored relative to it; a sibling folder whose name
        // only starts with the same text, and a path elsewhere, are kept as given.
        string root = Path.GetDirectoryName(Application.ExecutablePath);
        MicroReportDescriptor settings = new MicroReportDescriptor();
        settings.DataFileName = Path.Combine(root, "data", "in.xls");
        settings.TemplateFileName = Path.Combine(root + "Old", "t.xls");
        settings.ResultFilePath = "/elsewhere/out";
        Assert.Equal(Path.Combine("data", "in.xls"), settings.DataFileName);
        Assert.Equal(Path.Combine(root + "Old", "t.xls"), settings.TemplateFileName);
        Assert.Equal("/elsewhere/out", settings.ResultFilePath);
    }

    [Fact]
    public void SimpleCloneSharesAndDeepCloneCopies()
    {
        MicroReportDescriptor source = Sample();
        MicroReportDescriptor simple = new MicroReportDescriptor();
        simple.SimpleClone(source);
        // SimpleClone makes a new filter list but shares the range and filter objects, so edits
        // through it reach the source; DeepClone copies them.
        Assert.Same(source.ExcelDataRange, simple.ExcelDataRange);
        Assert.Same(source.Filters[0], simple.Filters[0]);
        Assert.NotSame(source.Filters, simple.Filters);

        MicroReportDescriptor deep = new MicroReportDescriptor();
        deep.DeepClone(source);
        Assert.Equal(source.GetContent(), deep.GetContent());
        Assert.NotSame(source.ExcelDataRange, deep.ExcelDataRange);
        Assert.NotSame(source.Filters[0], deep.Filters[0]);
    }
}
