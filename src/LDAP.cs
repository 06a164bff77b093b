using System;
using System.Configuration;
using System.DirectoryServices;

/// <summary>
/// Checks a user's password by binding to the directory server of the user's region. The server
/// path and the user DN form of each region come from the "ldap_REGION" and "ldap_REGION_user"
/// app settings; {0} in the DN form is the user name.
/// </summary>
public class LDAP : IDisposable
{
    private string domain;

    public LDAP(string domain)
    {
        this.domain = domain;
    }

    public bool isAuth(string regionArea, string userId, string userPw)
    {
        string path = ConfigurationManager.AppSettings["ldap_" + regionArea];
        string userForm = ConfigurationManager.AppSettings["ldap_" + regionArea + "_user"];
        if (path == null || userForm == null || userId.Length == 0) return false;
        try
        {
            using (DirectoryEntry entry = new DirectoryEntry(path, string.Format(userForm, userId), userPw))
                entry.RefreshCache();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public void Dispose()
    {
    }
}
