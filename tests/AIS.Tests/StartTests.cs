/*
 * Checks that the root and default.aspx answer 302 Found to laminate.aspx; redirects stay
 * unfollowed so the 302 itself is seen.
 */
namespace AIS.Tests;

public class StartTests
{
    [Theory]
    [InlineData("")]
    [InlineData("default.aspx")]
    public void RootRedirectsToLaminate(string path)
    {
        var site = new Site(followRedirects: false);
        site.Get(path);
        Assert.Equal(System.Net.HttpStatusCode.Found, site.Last.StatusCode);
        Assert.EndsWith("laminate.aspx", site.Last.Headers.Location.ToString());
    }
}
