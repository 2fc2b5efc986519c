/*
 * Checks the database value converters: conversions between numeric, date, bool, Guid and string
 * types, trimming of strings, blanks mapping to null or to an empty string, and a format error for
 * a bad Guid.
 */
using System;
using CyreLio.MicroReport.Utility;
using Xunit;

public class DbObjectConverterTests
{
    [Fact]
    public void ConvertsDatabaseValues()
    {
        Assert.Equal(new DateTime(2024, 3, 5), DbObjectConverter.ToDateTime("2024-03-05"));
        Assert.Equal((short)7, DbObjectConverter.ToShort(7L));
        Assert.Equal(42, DbObjectConverter.ToInt("42"));
        Assert.Equal(5000000000L, DbObjectConverter.ToLong(5000000000m));
        Assert.Equal((sbyte)-3, DbObjectConverter.ToSbyte(-3));
        Assert.Equal(1.5, DbObjectConverter.ToDouble(1.5f));
        Assert.Equal(2.25m, DbObjectConverter.ToDecimal(2.25));
        Assert.True(DbObjectConverter.ToBool(1));
        Guid id = Guid.NewGuid();
        Assert.Equal(id, DbObjectConverter.ToGuid(id));
        // ToString trims surrounding spaces; ToDbString trims a tab as well, and the next test
        // shows it turns all-blank input into null rather than an empty string.
        Assert.Equal("abc", DbObjectConverter.ToString("  abc "));
        Assert.Equal("abc", DbObjectConverter.ToDbString(" abc\t"));
        // Null elements become empty strings and the others are trimmed, which matches ToString
        // rather than ToDbString.
        Assert.Equal(new[] { "1", "", "x" }, DbObjectConverter.ToArrayFromDbArray(new object[] { 1, null, " x " }));
    }

    [Fact]
    public void BlanksGiveNullFromToDbString()
    {
        Assert.Null(DbObjectConverter.ToDbString(null));
        Assert.Null(DbObjectConverter.ToDbString(""));
        Assert.Null(DbObjectConverter.ToDbString("  \t"));
        Assert.Equal("", DbObjectConverter.ToString(null));
    }

    [Fact]
    public void BadGuidThrows()
    {
        Assert.Throws<FormatException>(() => DbObjectConverter.ToGuid("not-a-guid"));
    }
}
