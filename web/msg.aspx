<%@ Page Language="C#" Inherits="MessageResult" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>提示信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:PageHead ID="PageHead1" runat="server" />
        <div id="message"><%= HttpUtility.HtmlEncode(Request.QueryString["msg"]) %></div>
        <% if (!string.IsNullOrEmpty(Request.QueryString["returnurl"])) { %>
        <p><a id="returnurl" href="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["returnurl"]) %>">返回</a></p>
        <% } %>
        <uc1:PageFooter ID="PageFooter1" runat="server" />
    </form>
</body>
</html>
