<%@ Control Language="C#" AutoEventWireup="true" Inherits="ASP.dotNet_WebUserControls_Dialog" %>
<asp:PlaceHolder ID="phTopPart" runat="server">
<asp:Literal ID="litRoboHelp" runat="server"><script type="text/javascript">
  function dialogHelp() { if (window.showHelp) showHelp(); }
</script></asp:Literal>
<table cellpadding="0" cellspacing="0" style="width:<%= bodyWidth %>">
  <tr><td>
    <asp:PlaceHolder ID="phCaption" runat="server"><span class="<%= tabClass %>" style="background-color:<%= tabBG %>; padding:3px 12px; display:inline-block" <%= tabWidth %>><asp:Literal ID="litCaption" runat="server" /></span></asp:PlaceHolder>
    <asp:PlaceHolder ID="phHelpLink" runat="server"><a href="javascript:dialogHelp();"><asp:Label ID="lblHelpWord" runat="server" /></a></asp:PlaceHolder>
  </td></tr>
  <tr><td class="<%= bodyClass %>" style="background-color:<%= bodyBG %>; height:<%= bodyHeight %>; padding:8px">
</asp:PlaceHolder>
<asp:PlaceHolder ID="phBottomPart" runat="server">
  </td></tr>
</table>
</asp:PlaceHolder>
