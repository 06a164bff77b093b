<%@ Page Language="C#" Inherits="laminate" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<%@ Register Src="GridView_btn.ascx" TagName="GridView_btn" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - Laminate</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>Description</td><td><asp:TextBox ID="description" runat="server" /></td>
        <td>Vendor</td><td><asp:TextBox ID="vendor" runat="server" /></td>
        <td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td></tr>
    <tr><td>Vendor P/N</td><td><asp:TextBox ID="vendor_part_number" runat="server" /></td>
        <td>Core Thickness</td><td><asp:TextBox ID="core_thickness" runat="server" /></td>
        <td>Construction</td><td><asp:TextBox ID="Construction" runat="server" /></td>
        <td>Dim Fill</td><td><asp:TextBox ID="dim_fill" runat="server" /></td></tr>
    <tr><td>Dim Warp</td><td><asp:TextBox ID="dim_warp" runat="server" /></td>
        <td>With Logo</td><td><asp:TextBox ID="with_logo" runat="server" /></td>
        <td>ZBC</td><td><asp:TextBox ID="zbc" runat="server" /></td>
        <td>Halogen Free</td><td><asp:TextBox ID="halogen_free" runat="server" /></td></tr>
    <tr><td>Cu Thickness</td><td><asp:TextBox ID="copper_thickness" runat="server" /></td>
        <td>Cu Treatment</td><td><asp:TextBox ID="copper_treatment" runat="server" /></td>
        <td>Location</td><td><asp:TextBox ID="location" runat="server" /></td>
        <td>Signal Code</td><td><asp:TextBox ID="signal_code" runat="server" /></td></tr>
    <tr><td>MAF</td><td><asp:TextBox ID="maf" runat="server" /></td>
        <td colspan="6">Plant:
            <asp:CheckBox ID="Iub1CheckBox" runat="server" Text="IUB1" />
            <asp:CheckBox ID="Iub3CheckBox" runat="server" Text="IUB3" />
            <asp:CheckBox ID="Iub4CheckBox" runat="server" Text="IUB4" />
            <asp:CheckBox ID="Iub5CheckBox" runat="server" Text="IUB5" />
            <asp:CheckBox ID="Iu2fCheckBox" runat="server" Text="IU2F" /></td></tr>
</table>
<uc:GridView_btn ID="GridView_btn1" runat="server" />
</form>
</body>
</html>
