/*
 * Checks ten material search pages. On each page, one of the page's own filter boxes plus one
 * plant box must narrow the grid to exactly one item, whose first cell is compared with the
 * expected code.
 */
namespace AIS.Tests;

/// <summary>
/// Each case passes the box and plant ids to Site.Search, which turns each id into the input name
/// ending with it, sets the plant to "on" and reads back the grid rows.
/// </summary>
public class AisPagesATests
{
    /// <summary>A page's own filter and a plant box keep only row 1 of tests/data/ais-pagesa.sql.</summary>
    [Theory]
    [InlineData("prepreg.aspx", "type", "7628", "Iub1CheckBox", "PP1")]
    [InlineData("rcc.aspx", "plyup", "2", "Option3", "RC1")]
    [InlineData("adhesive.aspx", "filmThickness", "25", "Option4", "AD1")]
    [InlineData("board.aspx", "materialSpecies", "FR4", "Iub5CheckBox", "BD1")]
    [InlineData("chemical.aspx", "hazardDesignation", "Xi", "Iu2fCheckBox", "CH1")]
    [InlineData("coin.aspx", "vendor", "Acme", "Option2F", "CN1")]
    [InlineData("copperFoil.aspx", "cuThickness", "1/2", "Iub1Check", "CF1")]
    [InlineData("coverLay.aspx", "dimLength", "250", "Iub3CheckBox", "CL1")]
    [InlineData("dryFilm.aspx", "thickness", "38", "Iub4Check", "DF1")]
    [InlineData("fccl.aspx", "dimWidth", "500", "Iub5CheckBox", "FC1")]
    public void SearchKeepsMatchingRows(string page, string box, string value, string plant, string item) =>
        Assert.Equal(new[] { item }, new Site().Search(page, new() { [box] = value, [plant] = "on" }).Select(r => r[0]));
}
