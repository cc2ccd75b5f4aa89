<%@ Page Language="C#" AutoEventWireup="true" Inherits="filemanager_FileDownload" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server">
  <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
