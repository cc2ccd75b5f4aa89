<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_reports_r_Documents_Stats_Default" MasterPageFile="~/dotNet/MasterPages/ContentBox.master" %>
<%@ Register TagPrefix="uc" TagName="HelpLink" Src="~/dotNet/WebUserControls/HelpLink.ascx" %>
<%@ Register TagPrefix="uc" TagName="Dialog" Src="~/dotNet/WebUserControls/Dialog.ascx" %>
<asp:Content ContentPlaceHolderID="ContentTitle" runat="server"><%= ResourceManager.getString("LANG_REPORTS.DOCSTATS") %></asp:Content>
<asp:Content ContentPlaceHolderID="ContentHelp" runat="server"><uc:HelpLink runat="server" TopicName="reports" TopicNumber="201" /></asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
  <uc:Dialog runat="server" tabCaption="Documents Stats" />
  <asp:GridView ID="gvReports" runat="server" />
  <asp:Button ID="btnPDF" runat="server" Text="PDF" OnClick="btnPDF_Click" />
  <uc:Dialog runat="server" renderBottom="true" />
</asp:Content>
