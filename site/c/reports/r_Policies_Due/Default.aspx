<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_reports_r_Policies_Due_Default" %>
<%@ Register TagPrefix="rsweb" Namespace="Microsoft.Reporting.WebForms" Assembly="Stubs" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server">
  <rsweb:ReportViewer ID="ReportViewer1" runat="server" />
</form>
</body>
</html>
