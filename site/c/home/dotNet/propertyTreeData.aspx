<%@ Page Language="C#" AutoEventWireup="true" Inherits="c_home_dotNet_propertyTreeData" ContentType="text/plain" %><asp:Literal ID="data" runat="server" />
