<%@ Page Language="C#" Inherits="CoA_laminate" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>AIS - CoA Laminate</title>
<script type="text/javascript">
    // Opens the certificate of the row in a new window; returning false keeps the list.
    function __doViewLaminateCoA(item, vers, uprn, vendor) {
        window.open("CoA_Laminate_Form.aspx?Item=" + encodeURIComponent(item) + "&Vers=" + encodeURIComponent(vers)
            + "&UPRN=" + encodeURIComponent(uprn) + "&Vendor=" + encodeURIComponent(vendor));
        return false;
    }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<table>
    <tr><td>Part Number</td><td><asp:TextBox ID="part_number" runat="server" /></td>
        <td>CoA No.</td><td><asp:TextBox ID="txCoANo" runat="server" /></td>
        <td>Vendor</td><td><asp:TextBox ID="vendor" runat="server" /></td>
        <td>Manufacturer</td><td><asp:TextBox ID="manufacturer" runat="server" /></td></tr>
    <tr><td>Vendor P/N</td><td><asp:TextBox ID="vendor_part_number" runat="server" /></td>
        <td>Location</td><td><asp:TextBox ID="location" runat="server" /></td>
        <td>Delivery Date</td><td><asp:TextBox ID="txDeliveryDate" runat="server" /></td>
        <td>Lot No.</td><td><asp:TextBox ID="txLotNo" runat="server" /></td></tr>
</table>
<div>
    <asp:CheckBox ID="excatMatch" runat="server" Text="Exact match" />
    <asp:Button ID="Button1" runat="server" Text="Search" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="Excel" OnClick="Button2_Click" />
    <asp:Button ID="reset_btn" runat="server" Text="Reset" OnClick="reset_btn_Click" />
</div>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
    OnDataBound="GridView1_DataBound" OnPageIndexChanging="GridView1_PageIndexChanging"
    OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="View">
            <ItemTemplate><asp:ImageButton ID="ImgbtnModify" runat="server" ImageUrl="view.gif" AlternateText="View" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="pn" HeaderText="Part Number" />
        <asp:BoundField DataField="version" HeaderText="Version" />
        <asp:BoundField DataField="uprn" HeaderText="UPRN" />
        <asp:BoundField DataField="vendor" HeaderText="Vendor" />
        <asp:BoundField DataField="coano" HeaderText="CoA No." />
        <asp:BoundField DataField="manufacturer" HeaderText="Manufacturer" />
        <asp:BoundField DataField="vendorpn" HeaderText="Vendor P/N" />
        <asp:BoundField DataField="location" HeaderText="Location" />
        <asp:BoundField DataField="deliverydate" HeaderText="Delivery Date" />
        <asp:BoundField DataField="lotno" HeaderText="Lot No." />
        <asp:BoundField DataField="description" HeaderText="Description" />
    </Columns>
</asp:GridView>
<asp:Panel ID="Panel1" runat="server" Visible="false">
    <asp:Label ID="Label1" runat="server" Text="Page" />
    <asp:TextBox ID="currentPage" runat="server" Columns="3" AutoPostBack="true" OnTextChanged="currentPage_TextChanged" />
    <asp:Label ID="Label2" runat="server" Text="Page size" />
    <asp:TextBox ID="pageSize" runat="server" Columns="3" AutoPostBack="true" OnTextChanged="pageSize_TextChanged" />
    <asp:Label ID="pageInfo" runat="server" />
    <asp:Button ID="perviousPage" runat="server" Text="Previous" OnClick="perviousPage_Click" />
    <asp:Button ID="nextPage" runat="server" Text="Next" OnClick="nextPage_Click" />
</asp:Panel>
</form>
</body>
</html>
