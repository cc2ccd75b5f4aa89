<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_synchLDAP" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server" defaultbutton="btnConnect">
  <table>
    <tr><td><lg:LGLabel ID="LGLabel1" runat="server" key="LANG_PREFS.ldap001" AssociatedControlID="txtDomain" /></td><td><asp:TextBox ID="txtDomain" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel2" runat="server" key="LANG_PREFS.ldap002" AssociatedControlID="txtRootOU" /></td><td><asp:TextBox ID="txtRootOU" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel3" runat="server" key="LANG_COMMON.USERNAME" AssociatedControlID="txtUserName" /></td><td><asp:TextBox ID="txtUserName" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel4" runat="server" key="LANG_COMMON.PASSWORD" AssociatedControlID="txtPassword" /></td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel5" runat="server" key="LANG_PREFS.ldap003" /></td>
        <td><asp:RadioButtonList ID="rdoAuthType" runat="server" RepeatDirection="Horizontal">
              <asp:ListItem Value="anonymous">Anonymous</asp:ListItem>
              <asp:ListItem Value="ntlm" Selected="True">NTLM</asp:ListItem>
              <asp:ListItem Value="basic">Basic</asp:ListItem>
            </asp:RadioButtonList></td></tr>
    <tr><td colspan="2"><lg:LGButton ID="btnConnect" runat="server" key="LANG_PREFS.ldap004" OnClick="btnConnect_Click" /></td></tr>
  </table>
  <asp:Label ID="lblMessage" runat="server" ForeColor="Red" />
  <asp:GridView ID="gvResults" runat="server" />
</form>
</body>
</html>
