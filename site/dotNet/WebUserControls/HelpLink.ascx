<%@ Control Language="C#" AutoEventWireup="true" Inherits="dotNet_WebUserControls_HelpLink" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="Image" Src="~/dotNet/WebUserControls/Image.ascx" %>
<asp:Literal ID="helpScripts" runat="server"><script type="text/javascript">
  function showHelp() { window.open('{a_pszHelpFile}', 'help{dwData}', 'height=600,width=800,resizable=yes,scrollbars=yes'); }
</script></asp:Literal>
<a class="helpLink" href="javascript:showHelp();"><uc:Image ID="imgHelpDot" runat="server" ImageUrl="help.gif" AlternateText="?" /><lg:LGLabel ID="lblHelp" runat="server" key="LANG_COMMON.HELP" /></a>
