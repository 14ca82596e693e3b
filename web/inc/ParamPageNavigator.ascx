<%@ Control Language="C#" Inherits="ParamPageNavigator" %>
<asp:HiddenField ID="hidRewriteExpression" runat="server" />
<asp:HiddenField ID="hidPageCount" runat="server" />
<% if (PageCount > 1) { int start = GetStartPageIndex(); %>
<div class="pager">
    <% if (CurrentPageIndex > 1) { %><a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(1)) %>">首页</a> <a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(CurrentPageIndex - 1)) %>">上一页</a><% } %>
    <% if (start > 0) { %><a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(start)) %>">...</a><% } %>
    <% for (int i = start + 1; i <= PageCount && i <= start + MAXCOUNT; i++) { %>
    <% if (i == CurrentPageIndex) { %><b><%= i %></b><% } else { %><a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(i)) %>"><%= i %></a><% } %>
    <% } %>
    <% if (start + MAXCOUNT < PageCount) { %><a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(start + MAXCOUNT + 1)) %>">...</a><% } %>
    <% if (CurrentPageIndex < PageCount) { %><a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(CurrentPageIndex + 1)) %>">下一页</a> <a href="<%= HttpUtility.HtmlAttributeEncode(GetPageUrl(PageCount)) %>">尾页</a><% } %>
    共 <%= PageCount %> 页
</div>
<% } %>
