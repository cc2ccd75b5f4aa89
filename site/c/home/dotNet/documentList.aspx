<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_home_dotNet_documentList" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="evvozo" Namespace="EVVOZO.Controls" Assembly="Globalization" %>
<!DOCTYPE html>
<html>
<head><title>EVVOZO</title>
<style>.rightMenu { position: absolute; display: none; background: #fff; border: 1px solid #888; padding: 4px; }</style>
</head>
<body>
<form id="form1" runat="server">
  <asp:Literal ID="RightClickjs" runat="server" Visible="false"><script type="text/javascript">
    // The right-click menu of a row: switch the document between the general public and internal users.
    var menuDocumentID = 0;
    function right(e, viewType, documentID) {
      if (e.button != 2) return true;
      var menu = document.getElementById('viewTypeMenu');
      menuDocumentID = documentID;
      menu.style.left = e.pageX + 'px'; menu.style.top = e.pageY + 'px'; menu.style.display = 'block';
      document.oncontextmenu = function () { return false; };
      return false;
    }
    function setViewType(viewType) {
      document.getElementById('viewTypeMenu').style.display = 'none';
      document.getElementById('viewTypeFrame').src = '../../../dotNet/c/home/viewType.aspx?CatParID=doc_' + menuDocumentID + '&ViewType=' + viewType;
    }
    document.onclick = function () { document.getElementById('viewTypeMenu').style.display = 'none'; };
  </script></asp:Literal>
  <div id="viewTypeMenu" class="rightMenu">
    <a href="javascript:setViewType('public');"><%= ResourceManager.getString("LANG_COMMON.GENERAL PUBLIC") %></a><br />
    <a href="javascript:setViewType('private');"><%= ResourceManager.getString("LANG_COMMON.INTERNAL USERS") %></a>
  </div>
  <iframe id="viewTypeFrame" style="display:none"></iframe>
  <asp:Table ID="gvPreHeader" runat="server">
    <asp:TableRow ID="topPagerRow" runat="server"><asp:TableCell>
      <lg:LGLabel ID="lblDocumentCount" runat="server" />
      <lg:LGLabel ID="lblDocumentPerPage" runat="server" key="LANG_HOME.home024" />
      <asp:DropDownList ID="lstDocsPerPage" runat="server" AutoPostBack="true" OnInit="lstDocsPerPage_Init" OnSelectedIndexChanged="lstDocsPerPage_SelectedIndexChanged">
        <asp:ListItem>10</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>50</asp:ListItem>
      </asp:DropDownList>
      <asp:Table ID="topPagerTable" runat="server"><asp:TableRow><asp:TableCell>
        <asp:ImageButton ID="btnTopFirst" runat="server" AlternateText="|&lt;" CommandArgument="first" OnCommand="paginate" />
        <asp:ImageButton ID="btnTopPrev" runat="server" AlternateText="&lt;" CommandArgument="prev" OnCommand="paginate" />
        <lg:LGLabel ID="lblPage" runat="server" key="LANG_HOME.home010" />
        <asp:DropDownList ID="ddlPages_Top" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPagesTop_SelectedIndexChanged" />
        <asp:Label ID="lblOfPage" runat="server" />
        <asp:ImageButton ID="btnTopNext" runat="server" AlternateText="&gt;" CommandArgument="next" OnCommand="paginate" />
        <asp:ImageButton ID="btnTopLast" runat="server" AlternateText="&gt;|" CommandArgument="last" OnCommand="paginate" />
        <asp:Label ID="lblCurrentRecords" runat="server" />
      </asp:TableCell></asp:TableRow></asp:Table>
      <lg:LGLabel ID="lblShowCols" runat="server" key="LANG_HOME.home025" />
      <asp:CheckBoxList ID="selectedColumns" runat="server" RepeatDirection="Horizontal" />
      <lg:LGButton ID="btnApply" runat="server" key="LANG_HOME.home026" OnClick="btnApply_Click" />
    </asp:TableCell></asp:TableRow>
  </asp:Table>
  <evvozo:EVVOZOGrid ID="gvDocumentList" runat="server" AutoGenerateColumns="false" AllowSorting="true"
      AllowPaging="true" PageSize="10" mouseOverColor="#eef"
      OnInit="gvDocumentList_Init" OnSorting="gvDocumentList_Sorting"
      OnRowDataBound="gvDocumentList_rowDataBound" OnDataBound="gvDocumentList_DataBound">
    <Columns>
      <asp:BoundField DataField="referenceNumber" SortExpression="RefNumInt" />
      <asp:BoundField DataField="title" SortExpression="Title" />
      <asp:BoundField DataField="version" SortExpression="Version" />
      <asp:TemplateField SortExpression="ViewType"><ItemTemplate><span id="viewtype_<%# Eval("documentID") %>"><%# Eval("readerViewType") %></span></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="dateCreatedLocal" SortExpression="DateCreated" />
      <asp:BoundField DataField="dateSubmitLocal" SortExpression="DateSubmit" />
      <asp:BoundField DataField="dateApprovedLocal" SortExpression="DateApproved" />
      <asp:BoundField DataField="effectiveDateLocal" SortExpression="EffectiveDate" />
      <asp:BoundField DataField="dateExpireLocal" SortExpression="DateExpire" />
    </Columns>
    <PagerTemplate>
      <asp:ImageButton ID="btnFootFirst" runat="server" AlternateText="|&lt;" CommandArgument="first" OnCommand="paginate" />
      <asp:ImageButton ID="btnFootPrev" runat="server" AlternateText="&lt;" CommandArgument="prev" OnCommand="paginate" />
      <asp:DropDownList ID="ddlPages" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPages_SelectedIndexChanged" />
      <asp:Label ID="lblFootofPage" runat="server" /> (<asp:Label ID="lblPageCount" runat="server" />)
      <asp:ImageButton ID="btnFootNext" runat="server" AlternateText="&gt;" CommandArgument="next" OnCommand="paginate" />
      <asp:ImageButton ID="btnFootLast" runat="server" AlternateText="&gt;|" CommandArgument="last" OnCommand="paginate" />
      <asp:Label ID="lblFootCurrentRecords" runat="server" />
    </PagerTemplate>
  </evvozo:EVVOZOGrid>
</form>
</body>
</html>
