/*
 * Signs in as admin, picks the laminate table and posts tab-separated text. Upload must add rows,
 * replace must swap all rows for the new ones, and a short first line must be refused with the old
 * rows kept. Dispose reloads the laminate rows after each test.
 */
using System.Diagnostics;

namespace AIS.Tests;

/// <summary>Uploads into laminate, then loads the laminate test rows again.</summary>
[Collection("laminate")]
public class UploadTests : IDisposable
{
    /// <summary>
    /// Builds a 22-field tab-separated row: the item, two fixed values, 18 fillers and a final Y.
    /// </summary>
    static string Line(string item) => string.Join("\t", new[] { item, "up", "UpVendor" }.Concat(Enumerable.Repeat("x", 18)).Append("Y"));

    static Site ChooseLaminate()
    {
        var site = SignInTests.SignIn("aisadmin", "adminpw");
        // Choosing a table is a script postback on its dropdown, which reloads the page with that
        // table's column headings.
        site.PostBack("table", new() { ["table"] = "laminate" }, script: true);
        return site;
    }

    [Fact]
    public void UploadThenReplace()
    {
        var site = ChooseLaminate();
        Assert.Contains("<td>Part Number</td>", site.Html);
        // A browser sends the box's line breaks as \r\n.
        site.PostBack("bnt_upload", new() { ["tableContent"] = Line("U1") + "\r\n" + Line("U2") });
        Assert.Contains("2 records uploaded", site.Html);
        Assert.Equal(2, new Site().Search("laminate.aspx", new() { ["vendor"] = "UpVendor", ["Iu2fCheckBox"] = "on" }, exact: true).Count);
        // The 25 old rows plus 2 new ones make 27, which still fit on two pages of 20.
        Assert.Contains("Page 1 of 2", site.Get("laminate.aspx"));

        site = ChooseLaminate();
        // bnt_delete replaces the table's rows; plain \n separators work too.
        site.PostBack("bnt_delete", new() { ["tableContent"] = Line("U3") + "\n" + Line("U4") });
        Assert.Contains("2 records uploaded", site.Html);
        // Only U3 and U4 remain, in descending item order.
        Assert.Equal(["U4", "U3"], new Site().Search("laminate.aspx", new()).Select(r => r[0]));
    }

    [Fact]
    public void ShortFirstLineIsRefusedAndTheOldRowsKept()
    {
        var site = ChooseLaminate();
        // The two-field first line fails the column count, so nothing is replaced.
        site.PostBack("bnt_delete", new() { ["tableContent"] = "A\tB\n" + Line("U5") });
        Assert.Contains("Columns number not matched.", site.Html);
        Assert.Contains("Page 1 of 2", site.Get("laminate.aspx"));
    }

    public void Dispose()
    {
        // The script path is relative to the test binary folder, where the working directory is
        // set below.
        var psi = new ProcessStartInfo("psql", "-qX -h 127.0.0.1 -U ais -d ais -f ../../../../data/ais-laminate.sql");
        // psql reads the password from PGPASSWORD, so it does not prompt.
        psi.Environment["PGPASSWORD"] = "ais";
        psi.WorkingDirectory = AppContext.BaseDirectory;
        // Waiting makes the next test start on the restored rows.
        Process.Start(psi).WaitForExit();
    }
}
