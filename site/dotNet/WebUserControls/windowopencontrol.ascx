<%@ Control Language="C#" AutoEventWireup="true" Inherits="WindowOpenControl" %>
<asp:HyperLink ID="link" runat="server" />
