/*
 * Handles the login form: the button click picks a region and passes the trimmed user name and
 * password to loginProc, which checks them with the LDAP helper's isAuth. On success,
 * securityChecking admits the user only if the upper-cased name is a whole entry in the admins app
 * setting. An admitted user gets a non-persistent forms-authentication cookie and is sent to
 * upload.aspx. An authenticated user who is not listed stays on the page with no message.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.DirectoryServices;
using System.Data.SqlClient;

public partial class login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        //Initialize
        Label5.Text = "";
        string userId = username.Text.Trim();
        string userPw = password.Text.Trim();
        string regionArea = "";
        
        // Later checks override earlier ones, and with no box checked the region falls back to
        // asia.
        if (asiaCheck.Checked) regionArea = "asia";
        if (europeCheck.Checked) regionArea = "europe";
        if (americasCheck.Checked) regionArea = "americas";
        if (regionArea.Length == 0) regionArea = "asia";
        this.loginProc(regionArea, userId, userPw);
    }
    private void loginProc(string regionArea,string userId,string userPw)
    {
        using(LDAP myLDAP = new LDAP(""))
        {
            if (myLDAP.isAuth(regionArea, userId, userPw))
            {
                myLDAP.Dispose();
                this.securityChecking(userId);
            }
            else
            {
                // process authentication failed
                Label5.Text = "loging failed";
            }
            myLDAP.Dispose();
        }
    }
    private void securityChecking(string userId)
    {
        string userName = userId.ToUpper();
        string admins = ConfigurationSettings.AppSettings["admins"].ToString().ToUpper();
        if (isListedAdmin(admins, userName))
        {
            FormsAuthentication.RedirectFromLoginPage(userId, false);
            Response.Redirect("upload.aspx");
        }
    }
    /// <summary>
    /// Counts a hit only when the characters on both sides are not letters, digits, '.', '_' or
    /// '-'. With admins "BOB.SMITH,JOHN", "JOHN" matches at position 10, while "SMITH" fails
    /// because '.' precedes it.
    /// </summary>
    private static bool isListedAdmin(string admins, string userName)
    {
        if (userName.Length == 0) return false;
        int pos = admins.IndexOf(userName, StringComparison.Ordinal);
        while (pos >= 0)
        {
            int end = pos + userName.Length;
            bool startOk = pos == 0 || !isNameChar(admins[pos - 1]);
            bool endOk = end == admins.Length || !isNameChar(admins[end]);
            if (startOk && endOk) return true;
            pos = admins.IndexOf(userName, pos + 1, StringComparison.Ordinal);
        }
        return false;
    }
    private static bool isNameChar(char c)
    {
        return char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-';
    }
}
