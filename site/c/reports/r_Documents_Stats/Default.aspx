<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_reports_r_Documents_Stats_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server">
  <asp:Button ID="btnPDF" runat="server" Text="PDF" OnClick="btnPDF_Click" />
</form>
</body>
</html>
