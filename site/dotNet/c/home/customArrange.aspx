<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_c_home_customArrange" MasterPageFile="~/dotNet/PopUp.master" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <table>
    <tr><td><lg:LGLabel runat="server" key="LANG_HOME.home027" /></td>
        <td><asp:TextBox ID="txtGivenName" runat="server" />
            <asp:CustomValidator ID="txtGivenNameValidator" runat="server" ControlToValidate="txtGivenName" ValidateEmptyText="true"
                OnServerValidate="txtGivenNameValidator_Validate" Display="Dynamic" /></td></tr>
    <tr><td>1</td><td><asp:DropDownList ID="selLevel1" runat="server" /></td></tr>
    <tr><td>2</td><td><asp:DropDownList ID="selLevel2" runat="server" /></td></tr>
    <tr><td>3</td><td><asp:DropDownList ID="selLevel3" runat="server" /></td></tr>
  </table>
  <lg:LGButton ID="btnSave" runat="server" key="LANG_HOME.home028" OnClick="btnSave_Click" />
  <lg:LGButton ID="btnDelete" runat="server" key="LANG_HOME.home029" OnClick="btnDelete_Click" CausesValidation="false" />
  <asp:Literal ID="refreshDocList" runat="server" Visible="false"><script type="text/javascript">
    if (window.opener && window.opener.refreshArrangeBy) { window.opener.refreshArrangeBy('{cid}'); window.close(); }
  </script></asp:Literal>
</asp:Content>
