using System.Net;
using System.Text.RegularExpressions;

namespace AIS.Tests;

/// <summary>
/// A browser's view of the site at http://127.0.0.1:8080/: cookies kept, redirects followed, and
/// a postback sends every field of the page's form back as the browser would.
/// </summary>
public class Site
{
    public const string Root = "http://127.0.0.1:8080/";
    readonly HttpClient http;
    public HttpResponseMessage Last;
    public string Html;

    public Site(bool followRedirects = true)
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = followRedirects })
        { BaseAddress = new Uri(Root), Timeout = TimeSpan.FromMinutes(3) };
    }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    /// <summary>
    /// Posts the current page's form back with its fields, changed by <paramref name="set"/> (a
    /// null value leaves the field out, as an unchecked box); <paramref name="button"/> names the
    /// submit button clicked, or else is the __EVENTTARGET of a script postback.
    /// </summary>
    public string PostBack(string button, Dictionary<string, string> set = null, bool script = false)
    {
        var fields = Fields(Html);
        if (script) fields["__EVENTTARGET"] = button;
        else fields[button] = "x";
        foreach (var kv in set ?? new())
            if (kv.Value == null) fields.Remove(kv.Key); else fields[kv.Key] = kv.Value;
        var action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value;
        var uri = new Uri(Last.RequestMessage.RequestUri, WebUtility.HtmlDecode(action));
        return Send(new HttpRequestMessage(HttpMethod.Post, uri) { Content = new FormUrlEncodedContent(fields) });
    }

    string Send(HttpRequestMessage request)
    {
        Last = http.Send(request);
        Html = Last.Content.ReadAsStringAsync().Result;
        return Html;
    }

    /// <summary>
    /// Opens a search page, fills its boxes (by control id; "on" checks a box), ticks exact match
    /// when asked, clicks Search and returns the grid's rows.
    /// </summary>
    public List<string[]> Search(string page, Dictionary<string, string> boxes, bool exact = false)
    {
        Get(page);
        var set = boxes.ToDictionary(kv => Name(kv.Key), kv => kv.Value);
        if (exact) set[Name("excatMatch")] = "on";
        PostBack(Name("Button1"), set);
        return Rows();
    }

    /// <summary>The name of the input whose id ends with <paramref name="id"/>.</summary>
    public string Name(string id) =>
        WebUtility.HtmlDecode(Regex.Match(Html, "<(?:input|select|textarea)[^>]*name=\"([^\"]*" + Regex.Escape(id) + ")\"").Groups[1].Value);

    static Dictionary<string, string> Fields(string html)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(html, "<input([^>]*)>"))
        {
            var a = m.Groups[1].Value;
            string Attr(string n) => WebUtility.HtmlDecode(Regex.Match(a, "\\b" + n + "=\"([^\"]*)\"").Groups[1].Value);
            var type = Attr("type").ToLower();
            if (type is "submit" or "image" or "button" || Attr("name") == "") continue;
            if (type is "checkbox" or "radio" && !a.Contains("checked")) continue;
            fields[Attr("name")] = type is "checkbox" && Attr("value") == "" ? "on" : Attr("value");
        }
        foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var selected = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
            var first = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
            var v = selected.Success ? selected.Groups[1].Value + selected.Groups[2].Value : first.Groups[1].Value;
            fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(v);
        }
        foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\n'));
        return fields;
    }

    /// <summary>The text of each data row (td cells) of the table with id ending in <paramref name="id"/>.</summary>
    public List<string[]> Rows(string id = "GridView1")
    {
        var table = Regex.Match(Html, "<table[^>]*id=\"[^\"]*" + id + "\"[^>]*>(.*?)</table>", RegexOptions.Singleline).Groups[1].Value;
        return Regex.Matches(table, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
            .Where(r => !r.Groups[1].Value.Contains("<table"))
            .Select(r => Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
                .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
            .Where(c => c.Length > 1).ToList();
    }
}
