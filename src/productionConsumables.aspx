<%@ Page Language="C#" Inherits="productionConsumables" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - Production Consumables</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>Description</td><td><asp:TextBox ID="description" runat="server" /></td>
        <td>Main Category</td><td><asp:TextBox ID="mainCategory" runat="server" /></td>
        <td>Category</td><td><asp:TextBox ID="category" runat="server" /></td></tr>
    <tr><td>Sub Category</td><td><asp:TextBox ID="subCategory" runat="server" /></td>
        <td>Sub Category (CN)</td><td><asp:TextBox ID="subCategoryCN" runat="server" /></td>
        <td>AC Code</td><td><asp:TextBox ID="acCode" runat="server" /></td>
        <td>AC Code Description</td><td><asp:TextBox ID="acCodeDescription" runat="server" /></td></tr>
    <tr><td>Signal Code</td><td><asp:TextBox ID="signalCode" runat="server" /></td>
        <td>Size</td><td><asp:TextBox ID="size" runat="server" /></td>
        <td>Color</td><td><asp:TextBox ID="color" runat="server" /></td>
        <td>Brand</td><td><asp:TextBox ID="brand" runat="server" /></td></tr>
    <tr><td>Model</td><td><asp:TextBox ID="model" runat="server" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
