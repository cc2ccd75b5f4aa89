<%@ Control Language="C#" AutoEventWireup="true" Inherits="dotNet_WebUserControl" %>
<%@ Register TagPrefix="rjs" Namespace="RJS.Web.WebControl" Assembly="Stubs" %>
<asp:TextBox ID="TxtBox" runat="server" Columns="10" /><rjs:PopCalendar ID="PopCalendar1" runat="server" Control="TxtBox" />
