<%@ Page Language="C#" %>
<%-- Mono's FormsAuthentication sends a login without ReturnUrl to index.aspx instead of the configured defaultUrl: pass it on. --%>
<% Response.Redirect(FormsAuthentication.DefaultUrl); %>
