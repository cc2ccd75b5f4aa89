<%@ Control Language="C#" AutoEventWireup="true" Inherits="dotNet_MyTreeView" %>
<div id="treeRoot"></div>
<asp:Literal ID="treeJavascript" runat="server"><script type="text/javascript">
// The tree: each line of {dataUrl} is hasMore|id|name|type[|documentCount]^ ; a click runs {targetUrl} with IDList set.
var treeSelected = null;
function treeLoad(container, IDList) {
  container.innerHTML = '{loadingText}';
  var xhr = new XMLHttpRequest();
  xhr.open('GET', '{dataUrl}' + (IDList ? '&IDList=' + encodeURIComponent(IDList) : ''));
  xhr.onload = function () {
    container.innerHTML = '';
    var lines = xhr.responseText.split('^');
    for (var i = 0; i < lines.length; i++) {
      var fields = lines[i].replace(/^\s+|\s+$/g, '').split('|');
      if (fields.length < 4) continue;
      treeAddNode(container, fields, IDList ? IDList + '_' + fields[1] : fields[1]);
    }
  };
  xhr.send();
}
function treeAddNode(container, fields, nodeID) {
  var node = document.createElement('div');
  node.style.marginLeft = '{indentSpacing}px';
  var expander = document.createElement('span');
  expander.innerHTML = fields[0] == '1' ? '+ ' : '&nbsp;&nbsp;';
  var label = document.createElement('a');
  label.id = 'node_' + nodeID;
  label.href = 'javascript:void(0);';
  label.className = '{nodeCssClass}';
  label.appendChild(document.createTextNode(fields[2] + (fields.length > 4 ? ' (' + fields[4] + ')' : '')));
  var children = document.createElement('div');
  expander.onclick = function () {
    if (fields[0] != '1') return;
    if (children.childNodes.length == 0) { treeLoad(children, nodeID); expander.innerHTML = '- '; }
    else { children.innerHTML = ''; expander.innerHTML = '+ '; }
  };
  label.onclick = function () {
    if (treeSelected) treeSelected.className = '{nodeCssClass}';
    treeSelected = label; label.className = '{selectedNodeCssClass}';
    var IDList = nodeID;
    eval('{targetUrl}');
  };
  node.appendChild(expander); node.appendChild(label); node.appendChild(children);
  container.appendChild(node);
}
treeLoad(document.getElementById('treeRoot'), '');
</script></asp:Literal>
