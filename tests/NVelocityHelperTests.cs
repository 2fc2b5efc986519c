/*
 * Checks template rendering from a GB2312 file in a folder, from inline source, and through the
 * shared instance. References with no value stay as written, and adding a key again replaces its
 * value.
 */
using System;
using System.IO;
using System.Text;
using CyreLio.MicroReport.Utility;
using Xunit;

public class NVelocityHelperTests
{
    class Customer
    {
        public string Name { get; set; }
    }

    static string TemplateFolder(string name, string text)
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        // The file is written as GB2312, so the helper must read template files in that encoding
        // to get the Chinese text back.
        File.WriteAllText(Path.Combine(folder, name), text, Encoding.GetEncoding("gb2312"));
        return folder;
    }

    [Fact]
    public void RendersAGb2312TemplateFile()
    {
        NVelocityHelper helper = new NVelocityHelper(TemplateFolder("report.vm", "客户：${customer.Name}，金额 $amount 元"));
        helper.Add("customer", new Customer() { Name = "张三" });
        helper.Add("amount", 12.5);
        Assert.Equal("客户：张三，金额 12.5 元", helper.GetStringFromVm("report.vm"));
    }

    [Fact]
    public void SourceKeepsUnresolvedReferencesAndValuesStay()
    {
        NVelocityHelper helper = new NVelocityHelper();
        helper.Add("name", "Li");
        Assert.Equal("Hi Li, $missing $name.Nothing Li.", helper.GetStringFromSource("Hi $name, $missing $name.Nothing ${name}."));
        helper.Add("name", "Wang");
        Assert.Equal("Wang", helper.GetStringFromSource("$name"));
    }

    [Fact]
    public void SharedInstanceKeepsItsFirstFolder()
    {
        // The first call fixes the shared instance and its folder; later calls, even with another
        // folder, return that instance, so the static calls read from the first folder.
        NVelocityHelper shared = NVelocityHelper.getNVE(TemplateFolder("a.vm", "A=$v"));
        Assert.Same(shared, NVelocityHelper.NVE);
        Assert.Same(shared, NVelocityHelper.getNVE("/elsewhere"));
        shared.Add("v", 1);
        Assert.Equal("A=1", NVelocityHelper.GetStringFromVmStatic("a.vm"));
        Assert.Equal("1", shared.GetStringFromSourceStatic("$v"));
    }
}
