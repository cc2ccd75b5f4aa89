<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_ProcessMailQueue" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
