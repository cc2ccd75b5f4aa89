<%@ Control Language="C#" AutoEventWireup="true" Inherits="dotNet_WebUserControls_Image" %>
<asp:Image ID="Image1" runat="server" />
