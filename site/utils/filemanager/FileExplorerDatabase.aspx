<%@ Page Language="C#" AutoEventWireup="true" Inherits="utils_filemanager_FileExplorerDatabase" %>
<%@ Register TagPrefix="uc" TagName="FileExplorer" Src="~/dotNet/WebUserControls/FileExplorer.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>EVVOZO</title></head>
<body>
<form id="form2" runat="server">
  <uc:FileExplorer ID="FileExplorer1" runat="server" RootPath="[datapath]database" StartingPath="" AllowZip="true" />
</form>
</body>
</html>
