<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_search_Default" MasterPageFile="~/dotNet/MasterPages/ContentBox.master" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="DateSelector" Src="~/dotNet/WebUserControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="HelpLink" Src="~/dotNet/WebUserControls/HelpLink.ascx" %>
<asp:Content ContentPlaceHolderID="ContentTitle" runat="server"><%= ResourceManager.getString("LANG_SEARCH.SEARCH") %></asp:Content>
<asp:Content ContentPlaceHolderID="ContentHelp" runat="server"><uc:HelpLink runat="server" TopicName="search" TopicNumber="101" /></asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
  <asp:PlaceHolder ID="errorPlaceHolder" runat="server" Visible="false">
    <asp:Label ID="lblError" runat="server" />
    <lg:LGButton ID="btnRefresh" runat="server" key="LANG_SEARCH.REFRESH" Visible="false" />
  </asp:PlaceHolder>
  <asp:Panel ID="frmAdvSearch" runat="server" DefaultButton="search">
    <table>
      <tr><td><lg:LGLabel ID="lblAnd" runat="server" key="LANG_SEARCH.ALLWORDS" AssociatedControlID="txtAnd" /></td>
          <td><asp:TextBox ID="txtAnd" runat="server" /></td></tr>
      <tr><td><lg:LGLabel ID="lblExactPhrase" runat="server" key="LANG_SEARCH.EXACTPHRASE" AssociatedControlID="txtExactPhrase" /></td>
          <td><asp:TextBox ID="txtExactPhrase" runat="server" /></td></tr>
      <tr><td><lg:LGLabel ID="lblOr" runat="server" key="LANG_SEARCH.ANYWORDS" AssociatedControlID="txtOr" /></td>
          <td><asp:TextBox ID="txtOr" runat="server" /> <asp:CustomValidator ID="txtBoxValidator" runat="server" Display="Dynamic" /></td></tr>
      <tr><td><lg:LGLabel ID="lblSearchFields" runat="server" key="LANG_SEARCH.SEARCHIN" /></td>
          <td><asp:CheckBoxList ID="listSearchFields" runat="server" OnInit="listSearchFields_Init" RepeatDirection="Horizontal" />
              <asp:CustomValidator ID="CustomValidator_SearchFields" runat="server" Display="Dynamic" /></td></tr>
      <tr><td><lg:LGLabel ID="lblStatus" runat="server" key="LANG_COMMON.STATUS" /></td>
          <td><asp:CheckBoxList ID="listStatus" runat="server" OnInit="listStatus_Init" RepeatDirection="Horizontal" />
              <asp:CustomValidator ID="CustomValidator_Status" runat="server" Display="Dynamic" /></td></tr>
      <tr><td><lg:LGLabel ID="lblDateRange" runat="server" key="LANG_SEARCH.DATERANGE" /></td>
          <td><asp:DropDownList ID="selDateRangeColumn" runat="server" OnInit="selDateRangeColumn_Init" />
              <uc:DateSelector ID="fromDateSelector" runat="server" /> - <uc:DateSelector ID="toDateSelector" runat="server" />
              <asp:CustomValidator ID="CustomValidator_DateBoxes" runat="server" Display="Dynamic" />
              <asp:CustomValidator ID="CustomValidator_DateRange" runat="server" Display="Dynamic" /></td></tr>
      <tr><td></td>
          <td><asp:DropDownList ID="selResultSize" runat="server" OnInit="selResultSize_Init" />
              <lg:LGButton ID="search" runat="server" key="LANG_SEARCH.SEARCH" OnClick="search_Click" /></td></tr>
    </table>
    <asp:HiddenField ID="hdnStartRow" runat="server" Value="1" />
    <asp:HiddenField ID="hdnEndRow" runat="server" Value="10" />
    <asp:PlaceHolder ID="pagingControlHolder" runat="server" Visible="false">
      <asp:ImageButton ID="imgTopBack" runat="server" ImageUrl="~/images/prevPage.gif" ImageAlign="AbsMiddle" CssClass="pagerButton" OnClick="lnkBack_Click" />
      <asp:Label ID="lblTopPageNumber" runat="server" />
      <asp:ImageButton ID="imgTopNext" runat="server" ImageUrl="~/images/nextPage.gif" ImageAlign="AbsMiddle" CssClass="pagerButton" OnClick="lnkNext_Click" />
    </asp:PlaceHolder>
    <asp:GridView ID="gvResults" runat="server" AutoGenerateColumns="false" ShowFooter="true"
        OnInit="gvResults_Init" OnRowCreated="gvResults_RowCreated">
      <Columns>
        <asp:BoundField DataField="referenceNumber" />
        <asp:BoundField DataField="title" HtmlEncode="false" />
        <asp:BoundField DataField="version" />
        <asp:BoundField DataField="documentOwner" />
        <asp:BoundField DataField="status" />
        <asp:BoundField DataField="keywords" HtmlEncode="false" />
      </Columns>
    </asp:GridView>
  </asp:Panel>
</asp:Content>
