<%@ Page Language="C#" AutoEventWireup="true" Inherits="test" MasterPageFile="~/dotNet/MasterPages/BasicContent.master" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">config.ini</asp:Content>
