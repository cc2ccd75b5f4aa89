<%@ WebService Language="C#" Class="LDAPQueryUser" %>
