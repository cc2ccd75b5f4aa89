<%@ Control Language="C#" AutoEventWireup="true" Inherits="dotNet_WebUserControls_FileExplorer" %>
<%@ Register TagPrefix="evvozo" Namespace="EVVOZO.Controls" Assembly="Globalization" %>
<asp:Label ID="dirContent" runat="server" />
<asp:Label ID="message" runat="server" />
<evvozo:EVVOZOGrid ID="ExplorerGrid" runat="server" AutoGenerateColumns="false" OnSorting="ExplorerGrid_Sorting">
  <Columns>
    <asp:HyperLinkField HeaderText="Name" DataTextField="Name" DataNavigateUrlFields="path" />
    <asp:BoundField HeaderText="Modified" DataField="Modified" />
    <asp:BoundField HeaderText="Size" DataField="Size" />
    <asp:TemplateField>
      <ItemTemplate>
        <asp:HyperLink ID="lnkDownload" runat="server" Text="Download" NavigateUrl='<%# Eval("downloadPath") %>' Visible='<%# Eval("downloadPath").ToString() != "" %>' />
        <asp:HyperLink ID="lnkZip" runat="server" Text="Zip" NavigateUrl='<%# Request.Path + "?Zip=" + Eval("clickPath") + "&ZipFile=" + Eval("clickFile") %>' Visible='<%# Eval("Type").ToString() == "folder" || Eval("Type").ToString() == "file" %>' />
        <asp:HyperLink ID="lnkUnZip" runat="server" Text="UnZip" NavigateUrl='<%# Request.Path + "?UnZip=" + Eval("clickPath") + "&ZipFile=" + Eval("clickFile") %>' Visible='<%# Eval("Type").ToString() == "zip" %>' />
      </ItemTemplate>
    </asp:TemplateField>
  </Columns>
</evvozo:EVVOZOGrid>
<asp:PlaceHolder ID="BrowseUploadBox" runat="server" Visible="false">
  <input type="file" id="uploadedFile" runat="server" />
  <input type="submit" id="upload" runat="server" value="Upload" />
</asp:PlaceHolder>
<asp:PlaceHolder ID="RightClickjs" runat="server" />
