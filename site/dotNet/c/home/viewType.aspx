<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_c_home_Default" %>
<!DOCTYPE html>
<html>
<head><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server"><asp:Literal ID="result" runat="server" Visible="false" /></form>
</body>
</html>
