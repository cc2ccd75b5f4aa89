<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_home_dotNet_propertyTree" %>
<%@ Register TagPrefix="uc" TagName="MyTreeView" Src="~/dotNet/MyTreeView.ascx" %>
<!DOCTYPE html>
<html>
<head><title>EVVOZO</title><style>.selectedNode { font-weight: bold; }</style></head>
<body>
<form id="form1" runat="server">
  <uc:MyTreeView ID="tvGroups" runat="server" IndentSpacing="12" NodeCssClass="node" SelectedNodeCssClass="selectedNode" />
</form>
</body>
</html>
