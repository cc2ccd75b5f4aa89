<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" MasterPageFile="~/dotNet/MasterPages/BasicContent.master" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server"><asp:Label ID="lblInfo" runat="server" /></asp:Content>
