<%@ Page Language="C#" Inherits="RemPassword" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>找回密码</title></head>
<body>
<form id="form1" runat="server">
<h2>找回密码</h2>
<% if (Request.QueryString["act"] == null) { %>
<p>请输入您的用户名：<asp:TextBox ID="txtUname" runat="server" /></p>
<% } else { %>
<p>用户 <b><%= HttpUtility.HtmlEncode(Request.QueryString["act"]) %></b> 已找到，请点击“完成”。</p>
<% } %>
<p class="err"><%= Err %></p>
<asp:Button ID="btnOK" runat="server" Text="下一步" OnClick="btnOK_Click" />
</form>
</body>
</html>
