<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_c_prefs_adSecurity" MasterPageFile="~/dotNet/MasterPages/ContentBox.master" %>
<%@ Register TagPrefix="uc" TagName="HelpLink" Src="~/dotNet/WebUserControls/HelpLink.ascx" %>
<asp:Content ContentPlaceHolderID="ContentTitle" runat="server"><%= ResourceManager.getString("LANG_PREFS.ADSECURITY") %></asp:Content>
<asp:Content ContentPlaceHolderID="ContentHelp" runat="server"><uc:HelpLink runat="server" TopicName="adsecurity" TopicNumber="301" /></asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
  <asp:Label ID="hello" runat="server" />
</asp:Content>
