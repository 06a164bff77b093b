<%@ Page Language="C#" Inherits="login" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>AIS - Login</title></head>
<body>
<form id="form1" runat="server">
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td><asp:Label ID="Label3" runat="server" Text="Region" /></td>
        <td><asp:RadioButton ID="asiaCheck" runat="server" GroupName="region" Text="Asia" />
            <asp:RadioButton ID="europeCheck" runat="server" GroupName="region" Text="Europe" />
            <asp:RadioButton ID="americasCheck" runat="server" GroupName="region" Text="Americas" /></td></tr>
    <tr><td><asp:Label ID="Label1" runat="server" Text="User name" /></td>
        <td><asp:TextBox ID="username" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label2" runat="server" Text="Password" /></td>
        <td><asp:TextBox ID="password" runat="server" TextMode="Password" /></td></tr>
    <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="Login" OnClick="Button1_Click" />
        <asp:Label ID="Label5" runat="server" ForeColor="Red" /></td></tr>
</table>
<asp:Label ID="Label4" runat="server" Text="Sign in with your network account." />
</form>
</body>
</html>
