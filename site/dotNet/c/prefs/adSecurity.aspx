<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_c_prefs_adSecurity" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server">
  <asp:Label ID="hello" runat="server" />
</form>
</body>
</html>
