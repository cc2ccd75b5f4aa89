<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_synchLDAP" MasterPageFile="~/dotNet/MasterPages/ContentBox.master" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="HelpLink" Src="~/dotNet/WebUserControls/HelpLink.ascx" %>
<asp:Content ContentPlaceHolderID="ContentTitle" runat="server"><%= ResourceManager.getString("LANG_PREFS.LDAPQUERY") %></asp:Content>
<asp:Content ContentPlaceHolderID="ContentHelp" runat="server"><uc:HelpLink runat="server" TopicName="ldap" TopicNumber="303" /></asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server"><asp:Panel runat="server" DefaultButton="btnConnect">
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
</asp:Panel></asp:Content>
