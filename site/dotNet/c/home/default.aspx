<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASP.dotNet_c_home_default" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="WindowOpen" Src="~/dotNet/WebUserControls/windowopencontrol.ascx" %>
<!DOCTYPE html>
<html>
<head><title>EVVOZO</title>
<style>
  .frames { display: flex; height: 80vh; } .frames > div:first-child { width: 30%; } .frames > div:last-child { width: 70%; }
  .frames iframe { width: 100%; height: 95%; border: 1px solid #ccc; }
  .nav-alpha, .nav-alphalast { margin-right: 4px; } .nav-alphaSel { font-weight: bold; } .customArrangeBy { font-style: italic; }
</style>
<script type="text/javascript">
  var siteID = '<%= Request.QueryString["siteid"] %>', mode = '<%= Request.QueryString["mode"] %>';
  var selectedLetter = 'all', selectedNode = 'all';
  function arrangeBy() { return document.getElementById('<%= selArrangeBy.ClientID %>').value; }
  function loadPropertyTree() {
    document.getElementById('<%= propertyTreeLoading.ClientID %>').style.display = '';
    document.getElementById('propertyTree').src = '<%= ResolveUrl("~/c/home/dotNet/propertyTree.aspx") %>?siteid=' + siteID +
      '&mode=' + encodeURIComponent(mode) + '&selArrangeBy=' + encodeURIComponent(arrangeBy());
  }
  function loadDocumentList(IDList) {
    if (IDList != null) selectedNode = IDList;
    document.getElementById('<%= documentListLoading.ClientID %>').style.display = '';
    document.getElementById('documentList').src = '<%= ResolveUrl("~/c/home/dotNet/documentList.aspx") %>?siteid=' + siteID +
      '&mode=' + encodeURIComponent(mode) + '&selArrangeBy=' + encodeURIComponent(arrangeBy()) +
      '&selectedNode=' + encodeURIComponent(selectedNode) + '&selLetter=' + encodeURIComponent(selectedLetter) +
      '&searchWords=' + encodeURIComponent(document.getElementById('<%= txtSearch.ClientID %>').value) +
      '&searchField=' + encodeURIComponent(document.getElementById('<%= selSearchFields.ClientID %>').value);
  }
  function frameLoaded(id) { document.getElementById(id).style.display = 'none'; }
  function letter_Click(id) {
    var old = document.getElementById(selectedLetter); if (old) old.className = 'nav-alpha';
    selectedLetter = id; document.getElementById(id).className = 'nav-alphaSel';
    loadDocumentList();
  }
  function search_Click() { document.getElementById('pnlClearSearch').style.display = ''; loadDocumentList(); }
  function clearSearch_Click() {
    document.getElementById('<%= txtSearch.ClientID %>').value = '';
    document.getElementById('pnlClearSearch').style.display = 'none'; loadDocumentList();
  }
  function selArrangeBy_Changed() { selectedNode = 'all'; loadPropertyTree(); loadDocumentList(); }
  function openCustomArrange(cid) {
    window.open('<%= ResolveUrl("~/dotNet/c/home/customArrange.aspx") %>?cid=' + encodeURIComponent(cid), 'customArrange', 'height=300,width=450');
  }
  function refreshArrangeBy(cid) {   // called by the custom arrangement window when it has saved or deleted
    var url = location.href.replace(/&selectedArrange=[^&]*/, '');
    if (cid.indexOf('custom:') == 0) url += '&selectedArrange=' + encodeURIComponent(cid);
    location.href = url;
  }
</script>
</head>
<body onload="loadPropertyTree(); loadDocumentList();">
<form id="form1" runat="server">
  <asp:Literal ID="reloadDocList" runat="server" />
  <asp:PlaceHolder ID="divNewDocument" runat="server">
    <uc:WindowOpen ID="lnkNewDocument" runat="server" windowName="newDocument" windowHeight="600" windowWidth="800" windowFeatures="resizable,status" />
  </asp:PlaceHolder>
  <div>
    <lg:LGLabel ID="txtSearchFor" runat="server" key="LANG_HOME.home016" />
    <asp:TextBox ID="txtSearch" runat="server" />
    <lg:LGLabel ID="lblIn" runat="server" key="LANG_HOME.home017" />
    <asp:DropDownList ID="selSearchFields" runat="server" OnLoad="selSearchFields_Load" />
    <lg:LGButton ID="btnSearch" runat="server" key="LANG_HOME.home018" OnClientClick="search_Click(); return false;" />
    <div id="pnlClearSearch" runat="server" style="display:none">
      <lg:LGLinkButton ID="lnkClearSearch" runat="server" key="LANG_HOME.home019" />
    </div>
    <lg:LGHyperLink ID="lnkAdvancedSearch" runat="server" key="LANG_HOME.home020" NavigateUrl="~/c/search/Default.aspx" />
  </div>
  <div><asp:PlaceHolder ID="letterPlaceHolder" runat="server" OnLoad="letterPlaceHolder_Load" /></div>
  <div>
    <lg:LGLabel ID="lblSortBy" runat="server" key="LANG_HOME.home021" />
    <asp:DropDownList ID="selArrangeBy" runat="server" OnLoad="selArrangeBy_Load" />
    <asp:PlaceHolder ID="divCustom" runat="server">
      <a href="javascript:openCustomArrange('new');"><asp:Image ID="imgAddCustom" runat="server" AlternateText="+" />
        <lg:LGLabel ID="lnkAddCustom" runat="server" key="LANG_HOME.home022" /></a>
      <a href="javascript:openCustomArrange(arrangeBy());"><asp:Image ID="imgEditCustom" runat="server" AlternateText="*" />
        <lg:LGLabel ID="lnkEditCustom" runat="server" key="LANG_HOME.home023" /></a>
    </asp:PlaceHolder>
  </div>
  <div class="frames">
    <div><lg:LGLabel ID="propertyTreeLoading" runat="server" key="LANG_COMMON.LOADING" />
      <iframe id="propertyTree" name="propertyTree" onload="frameLoaded('<%= propertyTreeLoading.ClientID %>')"></iframe></div>
    <div><lg:LGLabel ID="documentListLoading" runat="server" key="LANG_COMMON.LOADING" />
      <iframe id="documentList" name="documentList" onload="frameLoaded('<%= documentListLoading.ClientID %>')"></iframe></div>
  </div>
</form>
</body>
</html>
