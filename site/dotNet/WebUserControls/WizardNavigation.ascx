<%@ Control Language="C#" AutoEventWireup="true" Inherits="dotNet_WebUserControls_WizardNavigation" %>
<div class="wizardNavigation">
<asp:Repeater ID="NavBar" runat="server" OnItemCommand="NavBar_ItemCommand" OnItemDataBound="NavBar_ItemDataBound">
  <ItemTemplate>[<asp:LinkButton ID="LinkButton1" runat="server" />]</ItemTemplate>
</asp:Repeater>
</div>
