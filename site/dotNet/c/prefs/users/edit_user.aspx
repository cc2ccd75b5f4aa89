<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASP.dotNet_c_prefs_users_edit_user" MasterPageFile="~/dotNet/MasterPages/ContentBox.master" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="HelpLink" Src="~/dotNet/WebUserControls/HelpLink.ascx" %>
<asp:Content ContentPlaceHolderID="ContentTitle" runat="server"><%= ResourceManager.getString("LANG_PREFS.EDITUSER") %></asp:Content>
<asp:Content ContentPlaceHolderID="ContentHelp" runat="server"><uc:HelpLink runat="server" TopicName="edituser" TopicNumber="302" /></asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
  <table>
    <tr><td><lg:LGLabel ID="LGLabel1" runat="server" key="LANG_PREFS.RV00333" /></td><td><asp:TextBox ID="txtFirstName" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel2" runat="server" key="LANG_PREFS.RV00247" /></td><td><asp:TextBox ID="txtMiddleName" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel3" runat="server" key="LANG_PREFS.RV00248" /></td><td><asp:TextBox ID="txtLastName" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel4" runat="server" key="LANG_PREFS.RV00297" /></td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel5" runat="server" key="LANG_COMMON.USERNAME" /></td><td><asp:TextBox ID="txtUserName" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel6" runat="server" key="LANG_COMMON.PASSWORD" /></td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel7" runat="server" key="LANG_PREFS.RV00251" /></td><td><asp:TextBox ID="txtCustomUniqueID" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel8" runat="server" key="LANG_COMMON.SITE" /></td>
        <td><asp:DropDownList ID="cboSite" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboSite_SelectedIndexChanged" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel9" runat="server" key="LANG_COMMON.DEPARTMENT" /></td><td><asp:DropDownList ID="cboDepartment" runat="server" /></td></tr>
    <tr><td><lg:LGLabel ID="LGLabel10" runat="server" key="LANG_COMMON.JOB TITLE" /></td><td><asp:DropDownList ID="cboJobTitles" runat="server" /></td></tr>
  </table>
</asp:Content>
