<%@ Page Language="C#" Inherits="stiffener" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - Stiffener</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>Vendor P/N</td><td><asp:TextBox ID="vendor_part_number" runat="server" /></td>
        <td>Adh Thickness</td><td><asp:TextBox ID="adhThickness" runat="server" /></td>
        <td>Dim Width</td><td><asp:TextBox ID="dimWidth" runat="server" /></td></tr>
    <tr><td>Dim Length</td><td><asp:TextBox ID="dimLength" runat="server" /></td>
        <td>Halogen Free</td><td><asp:TextBox ID="halogenFree" runat="server" /></td>
        <td>Vendor</td><td><asp:TextBox ID="vendor" runat="server" /></td>
        <td>Location</td><td><asp:TextBox ID="location" runat="server" /></td></tr>
    <tr><td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td>
        <td>Signal Code</td><td><asp:TextBox ID="signalCode" runat="server" /></td>
        <td>MAF</td><td><asp:TextBox ID="maf" runat="server" /></td>
        <td>Description</td><td><asp:TextBox ID="description" runat="server" /></td></tr>
    <tr><td colspan="8">Plant:
            <asp:CheckBox ID="Option1" runat="server" Text="IUB1" />
            <asp:CheckBox ID="Option3" runat="server" Text="IUB3" />
            <asp:CheckBox ID="Option4" runat="server" Text="IUB4" />
            <asp:CheckBox ID="Option5" runat="server" Text="IUB5" />
            <asp:CheckBox ID="Option2F" runat="server" Text="IU2F" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
