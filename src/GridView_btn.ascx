<%@ Control Language="C#" Inherits="GridView_btn" %>
<div class="gridButtons">
    <asp:CheckBox ID="excatMatch" runat="server" Text="Exact match" />
    <asp:Button ID="Button1" runat="server" Text="Search" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="Excel" OnClick="Button2_Click" />
    <asp:Button ID="reset_btn" runat="server" Text="Reset" OnClick="reset_btn_Click" />
</div>
<asp:Panel ID="remarkX" runat="server">
    <div id="remarkDIV" runat="server"></div>
</asp:Panel>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    PageSize="20" OnDataBound="GridView1_DataBound" OnPageIndexChanging="GridView1_PageIndexChanging"
    OnSorting="GridView1_Sorting" OnRowDataBound="GridView1_RowDataBound">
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
