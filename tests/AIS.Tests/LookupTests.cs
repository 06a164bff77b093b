/*
 * Posts JSON bodies straight to the filtering web service methods, as a page's script does, and
 * checks the value lists they return. The cases cover laminate lookups at both service paths and
 * CoA lookups by part and by vendor.
 */
using System.Text;

namespace AIS.Tests;

/// <summary>The lookup services called as a page's script calls them; AIS rows from ais-laminate.sql.</summary>
[Collection("laminate")]
public class LookupTests
{
    [Theory]
    [InlineData("filtering.asmx/getSelection", """{"t":"laminate","f":"vdor","k":"is"}""", """["Isola","Isola Asia"]""")]
    [InlineData("filtering.asmx/getAllSelection", """{"t":"laminate","f":"vdor"}""", """["Isola","Isola Asia","Nanya"]""")]
    [InlineData("rentaTo/filtering.asmx/getSelection", """{"t":"laminate","f":"vdor","k":"NAN"}""", """["Nanya"]""")]
    [InlineData("rentaTo/filtering.asmx/getAllSelection", """{"t":"laminate","f":"mafr"}""", """["Maker"]""")]
    [InlineData("filtering.asmx/getCoAAllSelection", """{"table":"","field":"L-1"}""", """["L-100"]""")]
    [InlineData("filtering.asmx/getCoASelection", """{"table":"","type":"laminate","field":"vendor","keyword":"E"}""", """["Acme","Best"]""")]
    [InlineData("filtering.asmx/getCoASelection", """{"table":"","type":"prepreg","field":"vendor","keyword":"<"}""", """["Q&lt;&quot;R&quot;&gt;"]""")]
    public void MethodListsValues(string method, string body, string values)
    {
        // Each method answers with a JSON object whose "d" property holds a string.
        var answer = new HttpClient().PostAsync(Site.Root + method, new StringContent(body, Encoding.UTF8, "application/json")).Result;
        var d = System.Text.Json.JsonDocument.Parse(answer.Content.ReadAsStringAsync().Result).RootElement.GetProperty("d");
        // That string is the literal {rs:[...]} with an unquoted key, so it is compared as text;
        // the last case shows values returned HTML-encoded.
        Assert.Equal("{rs:" + values + "}", d.GetString());
    }
}
