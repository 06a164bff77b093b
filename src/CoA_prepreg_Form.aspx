<%@ Page Language="C#" Inherits="CoA_prepreg_Form" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Supplier Certificate of Conformance - Prepreg</title></head>
<body>
<form id="form1" runat="server">
<h3>Supplier Certificate of Conformance - Prepreg</h3>
<table border="1" cellspacing="0" cellpadding="3">
    <tr><th>Supplier</th><td><asp:Label ID="lblSupplier" runat="server" /></td><th>Manufacturer</th><td><asp:Label ID="lblManufacturer" runat="server" /></td></tr>
    <tr><th>Report Number</th><td><asp:Label ID="lblReportNumber" runat="server" /></td><th>Material Part Number</th><td><asp:Label ID="lblMaterialPartNumber" runat="server" /></td></tr>
    <tr><th>Delivery Date</th><td><asp:Label ID="lblDeliveryDate" runat="server" /></td><th>Materials Description</th><td><asp:Label ID="lblMaterialsDescription" runat="server" /></td></tr>
    <tr><th>Purchase Order No.</th><td><asp:Label ID="lblPurchaseOrderNo" runat="server" /></td><th>Manufacturing Location</th><td><asp:Label ID="lblManufacturingLocation" runat="server" /></td></tr>
    <tr><th>Manufacture Date</th><td><asp:Label ID="lblManufactureDate" runat="server" /></td><th>Glass Fabric Supplier</th><td><asp:Label ID="lblGlassFabricSupplier" runat="server" /></td></tr>
    <tr><th>Lot No.</th><td><asp:Label ID="lblLotNo" runat="server" /></td><th>Quantity</th><td><asp:Label ID="lblQuantity" runat="server" /></td></tr>
</table>
<h4>Specification and test results</h4>
<table border="1" cellspacing="0" cellpadding="3">
    <tr><th>Property</th><th>Specification</th><th>Batch 1</th><th>Batch 2</th><th>Batch 3</th></tr>
    <tr><td>#SI</td><td><asp:Label ID="lblSI_VALU" runat="server" /></td><td><asp:Label ID="lblSI_value1" runat="server" /></td><td><asp:Label ID="lblSI_value2" runat="server" /></td><td></td></tr>
    <tr><td>#DI</td><td><asp:Label ID="lblDI_VALU" runat="server" /></td><td><asp:Label ID="lblDI_value1" runat="server" /></td><td><asp:Label ID="lblDI_value2" runat="server" /></td><td><asp:Label ID="lblDI_value3" runat="server" /></td></tr>
    <tr><td>#RC</td><td></td><td><asp:Label ID="lblRC_value1" runat="server" /></td><td><asp:Label ID="lblRC_value2" runat="server" /></td><td><asp:Label ID="lblRC_value3" runat="server" /></td></tr>
    <tr><td>#RF</td><td></td><td><asp:Label ID="lblRF_value1" runat="server" /></td><td><asp:Label ID="lblRF_value2" runat="server" /></td><td><asp:Label ID="lblRF_value3" runat="server" /></td></tr>
    <tr><td>#GT</td><td></td><td><asp:Label ID="lblGT_value1" runat="server" /></td><td><asp:Label ID="lblGT_value2" runat="server" /></td><td><asp:Label ID="lblGT_value3" runat="server" /></td></tr>
    <tr><td>#VC</td><td></td><td><asp:Label ID="lblVC_value1" runat="server" /></td><td><asp:Label ID="lblVC_value2" runat="server" /></td><td><asp:Label ID="lblVC_value3" runat="server" /></td></tr>
    <tr><td>#MV</td><td></td><td><asp:Label ID="lblMC_value1" runat="server" /></td><td><asp:Label ID="lblMC_value2" runat="server" /></td><td><asp:Label ID="lblMC_value3" runat="server" /></td></tr>
    <tr><td>#TV</td><td></td><td><asp:Label ID="lblTV_value1" runat="server" /></td><td><asp:Label ID="lblTV_value2" runat="server" /></td><td><asp:Label ID="lblTV_value3" runat="server" /></td></tr>
    <tr><td>#FC</td><td></td><td><asp:Label ID="lblFC_value1" runat="server" /></td><td><asp:Label ID="lblFC_value2" runat="server" /></td><td><asp:Label ID="lblFC_value3" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
