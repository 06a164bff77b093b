<%@ Page Language="C#" Inherits="iqc_rcc" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - IQC RCC</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Vendor</td><td><asp:TextBox ID="vendor" runat="server" /></td>
        <td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td>
        <td>Vendor P/N</td><td><asp:TextBox ID="vendor_part_number" runat="server" /></td>
        <td>Ply Up</td><td><asp:TextBox ID="plyup" runat="server" /></td></tr>
    <tr><td>Location</td><td><asp:TextBox ID="location" runat="server" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
