<%@ Page Language="C#" Inherits="CoA_Laminate_Form" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Supplier Certificate of Conformance - Laminate</title></head>
<body>
<form id="form1" runat="server">
<h3>Supplier Certificate of Conformance - Laminate</h3>
<table border="1" cellspacing="0" cellpadding="3">
    <tr><th>Supplier</th><td><asp:Label ID="lblSupplier" runat="server" /></td><th>Manufacturer</th><td><asp:Label ID="lblManufacturer" runat="server" /></td></tr>
    <tr><th>Report Number</th><td><asp:Label ID="lblReportNumber" runat="server" /></td><th>Material Part Number</th><td><asp:Label ID="lblMaterialPartNumber" runat="server" /></td></tr>
    <tr><th>Delivery Date</th><td><asp:Label ID="lblDeliveryDate" runat="server" /></td><th>Materials Description</th><td><asp:Label ID="lblMaterialsDescription" runat="server" /></td></tr>
    <tr><th>Purchase Order No.</th><td><asp:Label ID="lblPurchaseOrderNo" runat="server" /></td><th>Manufacturing Location</th><td><asp:Label ID="lblManufacturingLocation" runat="server" /></td></tr>
    <tr><th>Copper Foil Supplier</th><td><asp:Label ID="lblCopperFoilSupplier" runat="server" /></td><th>Manufacture Date</th><td><asp:Label ID="lblManufactureDate" runat="server" /></td></tr>
    <tr><th>Glass Fabric Supplier</th><td><asp:Label ID="lblGlassFabricSupplier" runat="server" /></td><th>Lot No.</th><td><asp:Label ID="lblLotNo" runat="server" /></td></tr>
    <tr><th>Quantity</th><td><asp:Label ID="lblQuantity" runat="server" /></td></tr>
</table>
<h4>Specification and test results</h4>
<table border="1" cellspacing="0" cellpadding="3">
    <tr><th>Property</th><th>Specification</th><th>Batch 1</th><th>Batch 2</th><th>Batch 3</th></tr>
    <tr><td>#AC</td><td><asp:Label ID="lblAC_VALU" runat="server" /></td><td><asp:Label ID="lblAC_value1" runat="server" /></td><td><asp:Label ID="lblAC_value2" runat="server" /></td><td></td></tr>
    <tr><td>#AB</td><td><asp:Label ID="lblAB_VALU" runat="server" /></td><td><asp:Label ID="lblAB_value1" runat="server" /></td><td><asp:Label ID="lblAB_value2" runat="server" /></td><td></td></tr>
    <tr><td>#DI</td><td><asp:Label ID="lblDI_VALU" runat="server" /></td><td><asp:Label ID="lblDI_value1" runat="server" /></td><td><asp:Label ID="lblDI_value2" runat="server" /></td><td><asp:Label ID="lblDI_value3" runat="server" /></td></tr>
    <tr><td>#TC</td><td><asp:Label ID="lblTC_VALU" runat="server" /></td><td><asp:Label ID="lblTC_value1" runat="server" /></td><td><asp:Label ID="lblTC_value2" runat="server" /></td><td><asp:Label ID="lblTC_value3" runat="server" /></td></tr>
    <tr><td>#TG</td><td><asp:Label ID="lblTG_VALU" runat="server" /></td><td><asp:Label ID="lblTG_value1" runat="server" /></td><td><asp:Label ID="lblTG_value2" runat="server" /></td><td></td></tr>
    <tr><td>#TS</td><td><asp:Label ID="lblTS_VALU" runat="server" /></td><td><asp:Label ID="lblTS_value1" runat="server" /></td><td><asp:Label ID="lblTS_value2" runat="server" /></td><td></td></tr>
    <tr><td>#AR</td><td><asp:Label ID="lblAR_VALU" runat="server" /></td><td><asp:Label ID="lblAR_value1" runat="server" /></td><td><asp:Label ID="lblAR_value2" runat="server" /></td><td></td></tr>
    <tr><td>#FB</td><td><asp:Label ID="lblFB_VALU" runat="server" /></td><td><asp:Label ID="lblFB_value1" runat="server" /></td><td><asp:Label ID="lblFB_value2" runat="server" /></td><td></td></tr>
    <tr><td>#DS</td><td><asp:Label ID="lblDS_VALU" runat="server" /></td><td><asp:Label ID="lblDS_value1" runat="server" /></td><td><asp:Label ID="lblDS_value2" runat="server" /></td><td><asp:Label ID="lblDS_value3" runat="server" /></td></tr>
    <tr><td>#PS</td><td><asp:Label ID="lblPS_VALU" runat="server" /></td><td><asp:Label ID="lblPS_value1" runat="server" /></td><td><asp:Label ID="lblPS_value2" runat="server" /></td><td></td></tr>
    <tr><td>#MA</td><td><asp:Label ID="lblMA_VALU" runat="server" /></td><td><asp:Label ID="lblMA_value1" runat="server" /></td><td><asp:Label ID="lblMA_value2" runat="server" /></td><td></td></tr>
    <tr><td>#TE</td><td><asp:Label ID="lblTE_VALU" runat="server" /></td><td><asp:Label ID="lblTE_value1" runat="server" /></td><td><asp:Label ID="lblTE_value2" runat="server" /></td><td></td></tr>
    <tr><td>#FS</td><td><asp:Label ID="lblFS_VALU" runat="server" /></td><td><asp:Label ID="lblFS_value1" runat="server" /></td><td><asp:Label ID="lblFS_value2" runat="server" /></td><td><asp:Label ID="lblFS_value3" runat="server" /></td></tr>
    <tr><td>#WT</td><td><asp:Label ID="lblWT_VALU" runat="server" /></td><td><asp:Label ID="lblWT_value1" runat="server" /></td><td><asp:Label ID="lblWT_value2" runat="server" /></td><td></td></tr>
    <tr><td>#VR1</td><td><asp:Label ID="lblVR1_VALU" runat="server" /></td><td><asp:Label ID="lblVR1_Value1" runat="server" /></td><td></td><td></td></tr>
    <tr><td>#VR1</td><td><asp:Label ID="lblVR1_VALU2" runat="server" /></td><td></td><td><asp:Label ID="lblVR1_value2" runat="server" /></td><td></td></tr>
    <tr><td>#VR2</td><td><asp:Label ID="lblVR2_VALU" runat="server" /></td><td><asp:Label ID="lblVR2_Value1" runat="server" /></td><td></td><td></td></tr>
    <tr><td>#SR1</td><td><asp:Label ID="lblSR1_VALU" runat="server" /></td><td><asp:Label ID="lblSR1_value1" runat="server" /></td><td></td><td></td></tr>
    <tr><td>#SR1</td><td><asp:Label ID="lblSR1_VALU2" runat="server" /></td><td></td><td><asp:Label ID="lblSR1_value2" runat="server" /></td><td></td></tr>
    <tr><td>#SR2</td><td><asp:Label ID="lblSR2_VALU" runat="server" /></td><td><asp:Label ID="lblSR2_value1" runat="server" /></td><td></td><td></td></tr>
    <tr><td>#PM</td><td><asp:Label ID="lblPM_VALU" runat="server" /></td><td><asp:Label ID="lblPM_value1" runat="server" /></td><td><asp:Label ID="lblPM_value2" runat="server" /></td><td></td></tr>
    <tr><td>#LT</td><td><asp:Label ID="lblLT_VALU" runat="server" /></td><td><asp:Label ID="lblLT_value1" runat="server" /></td><td><asp:Label ID="lblLT_value2" runat="server" /></td><td></td></tr>
</table>
</form>
</body>
</html>
