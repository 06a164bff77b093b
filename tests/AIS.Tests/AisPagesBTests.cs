/*
 * Searches eleven more pages for "v1" and checks that exactly one item comes back. It also checks
 * that item NI1 on the non-inventory page shows Chinese text in its second cell.
 */
namespace AIS.Tests;

public class AisPagesBTests
{
    // A search for "v1" in one of the page's own boxes, plus one plant box where the page has them.
    [Theory]
    [InlineData("general.aspx", "group", "Iub1CheckBox", "GE1")]
    [InlineData("metal.aspx", "maf", "Option3", "ME1")]
    [InlineData("noninventory.aspx", "materialSpecies", null, "NI1")]
    [InlineData("packing.aspx", "signalCode", "Iub4CheckBox", "PA1")]
    [InlineData("pcbaPacking.aspx", "location", "Option5", "PP1")]
    [InlineData("productionConsumables.aspx", "brand", null, "PC1")]
    [InlineData("shieldingFilm.aspx", "adhThickness", "Iu2fCheck", "SF1")]
    [InlineData("smd.aspx", "customerCode", "Iu2fCheck", "SD1")]
    [InlineData("smcm.aspx", "materialSpecies", "Iub3CheckBox", "SC1")]
    [InlineData("stiffener.aspx", "dimLength", "Option2F", "ST1")]
    [InlineData("tools.aspx", "diameter", "Iub5CheckBox", "TO1")]
    public void SearchFindsExactlyTheMatchingRows(string page, string box, string plant, string item)
    {
        var boxes = new Dictionary<string, string> { [box] = "v1" };
        // Pages without plant boxes pass null, so no plant field is added at all.
        if (plant != null) boxes[plant] = "on";
        // The one-element expected array means any extra matching row fails the test.
        Assert.Equal([item], new Site().Search(page, boxes).Select(r => r[0]));
    }

    /// <summary>
    /// Only the part_number box is filled, and Single throws unless exactly one row matches.
    /// </summary>
    [Fact]
    public void NonInventoryShowsCp1252TextAsGb2312() =>
        Assert.Equal("中文", new Site().Search("noninventory.aspx", new() { ["part_number"] = "NI1" })
            .Single()[1]);
}
