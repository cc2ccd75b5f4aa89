<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_login" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="Image" Src="~/dotNet/WebUserControls/Image.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server" defaultbutton="btnLogin">
  <uc:Image ID="image1" runat="server" ImageUrl="logo.gif" />
  <uc:Image ID="image2" runat="server" ImageUrl="spacer.gif" />
  <asp:Label ID="lblInfo" runat="server" />
  <table>
    <tr><td><uc:Image ID="Image800" runat="server" ImageUrl="login.gif" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel8" runat="server" key="LANG_COMMON.USERNAME" AssociatedControlID="UIDUsername" /></td>
        <td><asp:TextBox ID="UIDUsername" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel9" runat="server" key="LANG_COMMON.PASSWORD" AssociatedControlID="UIDPassword" /></td>
        <td><asp:TextBox ID="UIDPassword" runat="server" TextMode="Password" /></td></tr>
    <tr><td colspan="2"><lg:LGLabel ID="LGLabel10" runat="server" key="LANG_SETUP.login009" /></td></tr>
    <tr><td colspan="2"><lg:LGButton ID="btnLogin" runat="server" key="LANG_SETUP.login010" OnClick="btnLogin_Click" />
        <lg:LGButton ID="btnPurchase" runat="server" key="LANG_SETUP.login011" Visible="false" /></td></tr>
    <tr><td colspan="2"><lg:LGLabel ID="lblVisitPublic" runat="server" key="LANG_SETUP.login012" Visible="false" /></td></tr>
  </table>
  <asp:PlaceHolder ID="PlaceHolderLogin" runat="server" Visible="false">
    <div class="loginError"><lg:LGLabel ID="LGLabel1" runat="server" key="LANG_SETUP.login013" />
      <asp:Label ID="lblLoginMessage" runat="server" />
      <lg:LGLabel ID="LGLabel2" runat="server" key="LANG_SETUP.login014" /></div>
  </asp:PlaceHolder>
  <asp:PlaceHolder ID="PlaceHolderDemo" runat="server" Visible="false">
    <uc:Image ID="Image4" runat="server" ImageUrl="info.gif" />
    <lg:LGLabel ID="lblTrialLoginInfo" runat="server" key="LANG_SETUP.login015" />
    <uc:Image ID="Image5" runat="server" ImageUrl="spacer.gif" />
    <lg:LGLabel ID="LGLabel4" runat="server" key="LANG_COMMON.USERNAME" /> <asp:Label ID="Label2" runat="server" />
    <lg:LGLabel ID="LGLabel3" runat="server" key="LANG_COMMON.PASSWORD" /> <asp:Label ID="Label3" runat="server" />
    <uc:Image ID="Image6" runat="server" ImageUrl="spacer.gif" />
  </asp:PlaceHolder>
  <asp:PlaceHolder ID="PlaceHolderConfig" runat="server" Visible="false">
    <uc:Image ID="Image7" runat="server" ImageUrl="info.gif" />
    <lg:LGLabel ID="lblUserConfig" runat="server" key="LANG_SETUP.login016" />
    <uc:Image ID="Image8" runat="server" ImageUrl="spacer.gif" />
  </asp:PlaceHolder>
  <lg:LGLabel ID="LGLabel7" runat="server" key="LANG_SETUP.login017" />
</form>
</body>
</html>
