<%@ Page Language="C#" Inherits="SmdPage" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - SMD</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>Description</td><td><asp:TextBox ID="description" runat="server" /></td>
        <td>Material Species</td><td><asp:TextBox ID="materialSpecies" runat="server" /></td>
        <td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td></tr>
    <tr><td>Manufacturer P/N</td><td><asp:TextBox ID="manufacturer_part_number" runat="server" /></td>
        <td>Category</td><td><asp:TextBox ID="category" runat="server" /></td>
        <td>Signal Code</td><td><asp:TextBox ID="signalCode" runat="server" /></td>
        <td>Scrap Rate</td><td><asp:TextBox ID="scrapRate" runat="server" /></td></tr>
    <tr><td>Customer Code</td><td><asp:TextBox ID="customerCode" runat="server" /></td>
        <td>Customer P/N</td><td><asp:TextBox ID="customer_part_number" runat="server" /></td>
        <td>Package Stick</td><td><asp:TextBox ID="packageStick" runat="server" /></td>
        <td>State</td><td><asp:TextBox ID="state" runat="server" /></td></tr>
    <tr><td colspan="8">Plant:
            <asp:CheckBox ID="Iu2fCheck" runat="server" Text="IU2F" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
