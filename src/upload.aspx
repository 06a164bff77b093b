<%@ Page Language="C#" Inherits="upload" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS - Upload</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:menu ID="menu1" runat="server" />
<asp:UpdatePanel ID="updatePanel" runat="server">
    <ContentTemplate>
        Table: <asp:DropDownList ID="table" runat="server" AutoPostBack="true" OnSelectedIndexChanged="table_SelectedIndexChanged">
            <asp:ListItem Value=""></asp:ListItem>
            <asp:ListItem>laminate</asp:ListItem>
            <asp:ListItem>prepreg</asp:ListItem>
            <asp:ListItem>rcc</asp:ListItem>
            <asp:ListItem>adhesive</asp:ListItem>
            <asp:ListItem>board</asp:ListItem>
            <asp:ListItem>chemical</asp:ListItem>
            <asp:ListItem>coin</asp:ListItem>
            <asp:ListItem>copperFoil</asp:ListItem>
            <asp:ListItem>coverLay</asp:ListItem>
            <asp:ListItem>dryFilm</asp:ListItem>
            <asp:ListItem>fccl</asp:ListItem>
            <asp:ListItem>general</asp:ListItem>
            <asp:ListItem>metal</asp:ListItem>
            <asp:ListItem>nonInventory</asp:ListItem>
            <asp:ListItem>packing</asp:ListItem>
            <asp:ListItem>pcba_packing</asp:ListItem>
            <asp:ListItem>productionConsumables</asp:ListItem>
            <asp:ListItem>shieldingFilm</asp:ListItem>
            <asp:ListItem>smd</asp:ListItem>
            <asp:ListItem>smcm</asp:ListItem>
            <asp:ListItem>stiffener</asp:ListItem>
            <asp:ListItem>tools</asp:ListItem>
            <asp:ListItem>databank_laminate</asp:ListItem>
            <asp:ListItem>databank_prepreg</asp:ListItem>
            <asp:ListItem>databank_rcc</asp:ListItem>
            <asp:ListItem>iqc_ccl</asp:ListItem>
            <asp:ListItem>iqc_prepreg</asp:ListItem>
            <asp:ListItem>iqc_rcc</asp:ListItem>
            <asp:ListItem>iqc_drillBit</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="bnt_upload" runat="server" Text="Upload" Visible="false" OnClick="bnt_upload_Click" />
        <asp:Button ID="bnt_delete" runat="server" Text="Replace" Visible="false" OnClick="bnt_delete_Click" />
        <table id="tblTil" runat="server" visible="false" border="1"></table>
        <asp:TextBox ID="tableContent" runat="server" TextMode="MultiLine" Rows="20" Columns="120" Visible="false" />
    </ContentTemplate>
</asp:UpdatePanel>
</form>
</body>
</html>
