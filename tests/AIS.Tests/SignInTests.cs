/*
 * Signs in through the login form and checks where each outcome lands. The admin reaches upload
 * and can log out. A wrong password, region or user shows the failure text. A known user who is
 * not listed stays on login with no message.
 */
namespace AIS.Tests;

public class SignInTests
{
    /// <summary>
    /// login.aspx is loaded first so PostBack can echo its hidden fields; region is the value
    /// posted in the region field.
    /// </summary>
    internal static Site SignIn(string user, string password, string region = "asiaCheck")
    {
        var site = new Site();
        site.Get("login.aspx");
        site.PostBack("Button1", new() { ["username"] = user, ["password"] = password, ["region"] = region });
        return site;
    }

    [Fact]
    public void AdminSignsInToUploadAndOut()
    {
        var site = SignIn("aisadmin", "adminpw");
        Assert.EndsWith("/upload.aspx", site.Last.RequestMessage.RequestUri.AbsolutePath);
        Assert.Contains("Logout", site.Html);
        // Logout is a script postback from the menu link and lands on laminate.aspx.
        site.PostBack("menu1$lnk_logout", script: true);
        Assert.EndsWith("/laminate.aspx", site.Last.RequestMessage.RequestUri.AbsolutePath);
        Assert.DoesNotContain("Logout", site.Html);
        // After logout, upload.aspx sends the client back to login.
        site.Get("upload.aspx");
        Assert.EndsWith("/login.aspx", site.Last.RequestMessage.RequestUri.AbsolutePath);
    }

    [Theory]
    [InlineData("aisadmin", "wrong", "asiaCheck")]
    [InlineData("aisadmin", "adminpw", "europeCheck")]
    [InlineData("nobody", "adminpw", "asiaCheck")]
    public void WrongSignInFails(string user, string password, string region)
    {
        // "loging failed" is the page's own spelling.
        Assert.Contains("loging failed", SignIn(user, password, region).Html);
    }

    [Fact]
    public void SignedInUserNotListedStaysOnLogin()
    {
        var site = SignIn("viewer", "viewerpw", "europeCheck");
        Assert.EndsWith("/login.aspx", site.Last.RequestMessage.RequestUri.AbsolutePath);
        Assert.DoesNotContain("loging failed", site.Html);
    }
}
