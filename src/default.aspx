<%@ Page Language="C#" Inherits="_Default" %>
<%@ Register Src="menu.ascx" TagName="menu" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AIS</title></head>
<body>
<form id="form1" runat="server">
<uc:menu ID="menu1" runat="server" />
</form>
</body>
</html>
