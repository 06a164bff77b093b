<%@ Page Language="C#" Inherits="shieldlingFilm" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - Shielding Film</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>Description</td><td><asp:TextBox ID="description" runat="server" /></td>
        <td>Vendor</td><td><asp:TextBox ID="vendor" runat="server" /></td>
        <td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td></tr>
    <tr><td>Location</td><td><asp:TextBox ID="location" runat="server" /></td>
        <td>Adh Thickness</td><td><asp:TextBox ID="adhThickness" runat="server" /></td>
        <td>Vendor P/N</td><td><asp:TextBox ID="vendor_part_number" runat="server" /></td>
        <td>Dim Length</td><td><asp:TextBox ID="dimLength" runat="server" /></td></tr>
    <tr><td>Dim Width</td><td><asp:TextBox ID="dimWidth" runat="server" /></td>
        <td>Halogen Free</td><td><asp:TextBox ID="halogenFree" runat="server" /></td>
        <td>Signal Code</td><td><asp:TextBox ID="signalCode" runat="server" /></td>
        <td>MAF</td><td><asp:TextBox ID="maf" runat="server" /></td></tr>
    <tr><td colspan="8">Plant:
            <asp:CheckBox ID="Iub1Check" runat="server" Text="IUB1" />
            <asp:CheckBox ID="Iub3Check" runat="server" Text="IUB3" />
            <asp:CheckBox ID="Iub4Check" runat="server" Text="IUB4" />
            <asp:CheckBox ID="Iub5Check" runat="server" Text="IUB5" />
            <asp:CheckBox ID="Iu2fCheck" runat="server" Text="IU2F" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
