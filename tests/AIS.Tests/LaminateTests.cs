/*
 * Drives the laminate list page as a browser would: contains, exact and plant filters, sorting,
 * the pager panel, the Excel download, reset and the page menu. The shared "laminate" collection
 * makes xUnit run these one at a time with the lookup and upload tests that use the same rows.
 */
namespace AIS.Tests;

[Collection("laminate")]
public class LaminateTests
{
    /// <summary>
    /// The first cell of each grid row is the item code.
    /// </summary>
    static string[] Items(List<string[]> rows) => rows.Select(r => r[0]).ToArray();

    [Fact]
    public void SearchFiltersContainsOrExactAndPlant()
    {
        var site = new Site();
        // Default matching is a case-insensitive contains, so lowercase "isola" finds four items,
        // listed in descending order.
        Assert.Equal(["L04", "L03", "L02", "L01"], Items(site.Search("laminate.aspx", new() { ["vendor"] = "isola" })));
        // Exact match drops L04, whose vendor only contains the word.
        Assert.Equal(["L03", "L02", "L01"], Items(site.Search("laminate.aspx", new() { ["vendor"] = "Isola" }, exact: true)));
        // Ticking one plant box keeps just the two items flagged for that plant.
        Assert.Equal(["L04", "L02"], Items(site.Search("laminate.aspx", new() { ["vendor"] = "isola", ["Iub1CheckBox"] = "on" })));
    }

    [Fact]
    public void SortAndReverse()
    {
        var site = new Site();
        site.Get("laminate.aspx");
        Assert.Equal("L25", site.Rows()[0][0]);
        // Sorting is a script postback to the grid with Sort$item: the first click puts L01 first,
        // the second reverses back to L25.
        site.PostBack("GridView_btn1$GridView1", new() { ["__EVENTARGUMENT"] = "Sort$item" }, script: true);
        Assert.Equal("L01", site.Rows()[0][0]);
        site.PostBack("GridView_btn1$GridView1", new() { ["__EVENTARGUMENT"] = "Sort$item" }, script: true);
        Assert.Equal("L25", site.Rows()[0][0]);
    }

    [Fact]
    public void PagerPanel()
    {
        var site = new Site();
        site.Get("laminate.aspx");
        // There are 25 rows and page 2 holds 5, so the default page size is 20.
        Assert.Contains("Page 1 of 2", site.Html);
        site.PostBack(site.Name("nextPage"));
        Assert.Contains("Page 2 of 2", site.Html);
        Assert.Equal(5, site.Rows().Count);
        // perviousPage is the control's own spelling, and Name must match it.
        site.PostBack(site.Name("perviousPage"));
        Assert.Contains("Page 1 of 2", site.Html);
        // Typing 2 in the page box posts back; page 2 starts at L05, since page 1 holds L25 down
        // to L06.
        site.PostBack(site.Name("currentPage"), new() { [site.Name("currentPage")] = "2" }, script: true);
        Assert.Equal("L05", site.Rows()[0][0]);
        // With a page size of 10, 25 rows make 3 pages.
        site.PostBack(site.Name("pageSize"), new() { [site.Name("pageSize")] = "10" }, script: true);
        Assert.Contains("of 3", site.Html);
        site.Search("laminate.aspx", new() { ["vendor"] = "isola" });
        // Four filtered rows fit one page, so no "Page 1 of" text is shown.
        Assert.DoesNotContain("Page 1 of", site.Html);
    }

    [Fact]
    public void ExcelDownloadHasEveryMatchingRow()
    {
        var site = new Site();
        site.Get("laminate.aspx");
        // Button2 returns the grid as an .xls attachment instead of a page.
        site.PostBack(site.Name("Button2"));
        Assert.Equal("application/vnd.ms-excel", site.Last.Content.Headers.ContentType.MediaType);
        Assert.Contains("laminate.xls", site.Last.Content.Headers.ContentDisposition.ToString());
        // An empty id matches any table with an id, and all 25 rows arrive rather than one page.
        Assert.Equal(25, site.Rows("").Count);
        Assert.Contains("Part Number", site.Html);
    }

    [Fact]
    public void ResetDropsFilters()
    {
        var site = new Site();
        site.Search("laminate.aspx", new() { ["vendor"] = "isola" });
        // Reset brings back the full two-page list and empties the vendor box.
        site.PostBack(site.Name("reset_btn"));
        Assert.Contains("Page 1 of 2", site.Html);
        Assert.DoesNotContain("value=\"isola\"", site.Html);
    }

    [Fact]
    public void MenuMarksPageAndNavigates()
    {
        var site = new Site();
        site.Get("laminate.aspx");
        Assert.Matches("<li id=\"menu1_li_ais\" class=\"selected\"", site.Html);
        // The pattern accepts either attribute order for the selected laminate option.
        Assert.Matches("<option selected=\"selected\" value=\"laminate.aspx\" style=\"color:red\"|<option value=\"laminate.aspx\" selected=\"selected\" style=\"color:red\"|selected=\"selected\"[^>]*laminate.aspx", site.Html);
        Assert.Contains("\"--\" means no relative item found in databank", site.Html);
        // Choosing another page in the menu dropdown posts back and lands on that page.
        site.PostBack("menu1$DropDownList1", new() { ["menu1$DropDownList1"] = "prepreg.aspx" }, script: true);
        Assert.EndsWith("/prepreg.aspx", site.Last.RequestMessage.RequestUri.AbsolutePath);
    }
}
