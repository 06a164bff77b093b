<%@ Control Language="C#" Inherits="menu" %>
<style>
    ul.tabs { list-style: none; padding: 0; margin: 0 0 8px 0; }
    ul.tabs li { display: inline-block; margin-right: 4px; padding: 4px 10px; background: #ddd; }
    ul.tabs li.selected { background: #369; }
    ul.tabs li.selected a { color: #fff; }
    tr.clicked td { background: #ffd; }
</style>
<script type="text/javascript">
    // Highlights the grid row that was clicked last.
    function trColor(row) {
        var rows = row.parentNode.getElementsByTagName("tr");
        for (var i = 0; i < rows.length; i++) rows[i].className = rows[i].className.replace(" clicked", "");
        row.className += " clicked";
    }
</script>
<ul class="tabs">
    <li id="li_ais" runat="server"><asp:HyperLink ID="lnk_ais" runat="server" NavigateUrl="laminate.aspx">AIS</asp:HyperLink></li>
    <li id="li_databank" runat="server"><asp:HyperLink ID="lnk_databank" runat="server" NavigateUrl="databank_laminate.aspx">Databank</asp:HyperLink></li>
    <li id="li_iqc" runat="server"><asp:HyperLink ID="lnk_iqc" runat="server" NavigateUrl="iqc_laminate.aspx">IQC</asp:HyperLink></li>
    <li id="li_CoA" runat="server"><asp:HyperLink ID="lnk_CoA" runat="server" NavigateUrl="CoA_laminate.aspx">CoA</asp:HyperLink></li>
    <li id="li_upload" runat="server"><asp:HyperLink ID="lnk_upload" runat="server" NavigateUrl="upload.aspx">Upload</asp:HyperLink></li>
    <li id="li_logout" runat="server"><asp:LinkButton ID="lnk_logout" runat="server" OnClick="lnk_logout_Click">Logout</asp:LinkButton></li>
</ul>
<asp:Panel ID="AISPanel" runat="server" CssClass="section">
    Material: <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
        <asp:ListItem Value="laminate.aspx">Laminate</asp:ListItem>
        <asp:ListItem Value="prepreg.aspx">Prepreg</asp:ListItem>
        <asp:ListItem Value="rcc.aspx">RCC</asp:ListItem>
        <asp:ListItem Value="adhesive.aspx">Adhesive</asp:ListItem>
        <asp:ListItem Value="board.aspx">Board</asp:ListItem>
        <asp:ListItem Value="chemical.aspx">Chemical</asp:ListItem>
        <asp:ListItem Value="coin.aspx">Coin</asp:ListItem>
        <asp:ListItem Value="copperFoil.aspx">Copper Foil</asp:ListItem>
        <asp:ListItem Value="coverLay.aspx">Cover Lay</asp:ListItem>
        <asp:ListItem Value="dryFilm.aspx">Dry Film</asp:ListItem>
        <asp:ListItem Value="fccl.aspx">FCCL</asp:ListItem>
        <asp:ListItem Value="general.aspx">General</asp:ListItem>
        <asp:ListItem Value="metal.aspx">Metal</asp:ListItem>
        <asp:ListItem Value="noninventory.aspx">Non-inventory</asp:ListItem>
        <asp:ListItem Value="packing.aspx">Packing</asp:ListItem>
        <asp:ListItem Value="pcbaPacking.aspx">PCBA Packing</asp:ListItem>
        <asp:ListItem Value="productionConsumables.aspx">Production Consumables</asp:ListItem>
        <asp:ListItem Value="shieldingFilm.aspx">Shielding Film</asp:ListItem>
        <asp:ListItem Value="smd.aspx">SMD</asp:ListItem>
        <asp:ListItem Value="smcm.aspx">SMCM</asp:ListItem>
        <asp:ListItem Value="stiffener.aspx">Stiffener</asp:ListItem>
        <asp:ListItem Value="tools.aspx">Tools</asp:ListItem>
    </asp:DropDownList>
</asp:Panel>
<asp:Panel ID="DatabankPanel" runat="server" CssClass="section">
    Databank: <asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
        <asp:ListItem Value="databank_laminate.aspx">Laminate</asp:ListItem>
        <asp:ListItem Value="databank_prepreg.aspx">Prepreg</asp:ListItem>
        <asp:ListItem Value="databank_rcc.aspx">RCC</asp:ListItem>
    </asp:DropDownList>
</asp:Panel>
<asp:Panel ID="IQCPanel" runat="server" CssClass="section">
    IQC: <asp:DropDownList ID="DropDownList3" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
        <asp:ListItem Value="iqc_laminate.aspx">Laminate</asp:ListItem>
        <asp:ListItem Value="iqc_prepreg.aspx">Prepreg</asp:ListItem>
        <asp:ListItem Value="iqc_rcc.aspx">RCC</asp:ListItem>
        <asp:ListItem Value="iqc_drillBit.aspx">Drill Bit</asp:ListItem>
    </asp:DropDownList>
</asp:Panel>
<asp:Panel ID="CoAPanel" runat="server" Visible="false" CssClass="section">
    CoA: <asp:DropDownList ID="DropDownList4" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList4_SelectedIndexChanged">
        <asp:ListItem Value="CoA_laminate.aspx">Laminate</asp:ListItem>
        <asp:ListItem Value="CoA_prepreg.aspx">Prepreg</asp:ListItem>
    </asp:DropDownList>
</asp:Panel>
<asp:Panel ID="remarkX" runat="server" Visible="false"></asp:Panel>
