/*
 * Runs one search on each databank and IQC page. The two matching vendors must come back sorted,
 * the response must be UTF-8, and the page must carry its remark and no shelf-life text.
 */
namespace AIS.Tests;

public class DatabankIqcTests
{
    // Data: tests/data/ais-databank.sql (rows Cee, Ace match; Bee does not).
    [Theory]
    [InlineData("databank_laminate.aspx", "core_thickness", "0.1")]
    [InlineData("databank_prepreg.aspx", "rc", "55")]
    [InlineData("databank_rcc.aspx", "plyup", "1+1")]
    [InlineData("iqc_laminate.aspx", "copperTreatment", "rtf")]
    [InlineData("iqc_prepreg.aspx", "rc", "55")]
    [InlineData("iqc_rcc.aspx", "plyup", "1+1")]
    [InlineData("iqc_drillBit.aspx", "diameter", "0.25")]
    public void SearchFindsMatchesSortedByVendorWithOwnRemark(string page, string box, string value)
    {
        var site = new Site();
        // Ace before Cee shows the sort by vendor, and Bee's absence shows the filter.
        Assert.Equal(["Ace", "Cee"], site.Search(page, new() { [box] = value }).Select(r => r[0]));
        Assert.Equal("utf-8", site.Last.Content.Headers.ContentType.CharSet);
        // The remark has a typographic apostrophe, which decodes correctly only under the charset
        // checked above.
        Assert.Contains("supplier didn’t provide this data", site.Html);
        Assert.DoesNotContain("shelf life", site.Html, StringComparison.OrdinalIgnoreCase);
    }
}
