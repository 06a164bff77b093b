/*
 * Covers the certificate-of-analysis pages. List pages must find a part through a search box and
 * render a view call in its onclick. Form pages, opened by query string, must show header, lot,
 * specification and batch values, plus superscript markup.
 */
namespace AIS.Tests;

public class CoATests
{
    [Theory]
    [InlineData("CoA_laminate.aspx", "txLotNo", "lot-b", "L-100", "__doViewLaminateCoA('L-100','V1','R1','Acme')")]
    [InlineData("CoA_prepreg.aspx", "vendor", "acme", "P-100", "__doViewPrepregCoA('P-100','V2','R3','Acme')")]
    [InlineData("CoA_laminate.aspx", "vendor", "best", "L-200", @"__doViewLaminateCoA('L-200','V1','R\u00272','Best')")]
    public void ListFindsRowAndViewOpensItsForm(string page, string box, string value, string pn, string onclick)
    {
        var site = new Site();
        // On these list pages the part number is in the second cell, hence r[1].
        Assert.Equal([pn], site.Search(page, new() { [box] = value }).Select(r => r[1]));
        Assert.Contains(onclick.Replace("'", "&#39;"), site.Html);
    }

    // Header (its markup shown as text), lots with their summed quantity, a specification value and
    // batch values.
    [Theory]
    [InlineData("CoA_Laminate_Form.aspx?Item=L-100&Vers=V1&UPRN=R1&Vendor=Acme", "MakerA", "FR4 &lt;b&gt;core", "LOT-A", "LOT-B", ">150<", ">=170", "176", ">95<")]
    [InlineData("CoA_prepreg_Form.aspx?Item=P-100&Vers=V2&UPRN=R3&Vendor=Acme", "MakerP", "1080 &lt;i&gt;RC68", ">LOT-P<", ">7<", "no defects", "125")]
    public void FormShowsEachSection(string url, params string[] expected)
    {
        var html = new Site().Get(url);
        // Each fragment only has to appear somewhere; "&lt;b&gt;" proves header markup is shown
        // encoded, and fragments like ">150<" pin a whole cell's text.
        Assert.All(expected, s => Assert.Contains(s, html));
    }

    [Fact]
    public void FormShowsSuperscript() =>
        Assert.Contains("3x10<sup>8</sup>", new Site().Get("CoA_Laminate_Form.aspx?Item=L-100&Vers=V1&UPRN=R1&Vendor=A"));
}
