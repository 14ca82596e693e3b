<%@ Page Language="C#" Inherits="admin_ShowMessage" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>提示信息</title>
</head>
<body>
    <div id="message"><%= HttpUtility.HtmlEncode(Request.QueryString["msg"]) %></div>
    <% if (!string.IsNullOrEmpty(Request.QueryString["returnurl"])) { %>
    <p><a id="returnurl" href="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["returnurl"]) %>">返回</a></p>
    <% } %>
    <p><a href="Default.aspx">管理首页</a></p>
</body>
</html>
