<%@ Page Language="C#" Inherits="nonInventory" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - Non-inventory</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>Vendor</td><td><asp:TextBox ID="vendor" runat="server" /></td>
        <td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td>
        <td>Material Species</td><td><asp:TextBox ID="materialSpecies" runat="server" /></td></tr>
    <tr><td>Location</td><td><asp:TextBox ID="location" runat="server" /></td>
        <td>Signal Code</td><td><asp:TextBox ID="signalCode" runat="server" /></td>
        <td>Description</td><td><asp:TextBox ID="description" runat="server" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
