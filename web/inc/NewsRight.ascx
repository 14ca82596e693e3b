<%@ Control Language="C#" Inherits="inc_NewsRight" %>
<div class="newsright">
<h3>最新资讯</h3>
<ul>
<asp:Repeater ID="rptHot" runat="server">
<ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("postdate", "{0:yyyy-MM-dd}") %></li>
</ItemTemplate>
</asp:Repeater>
</ul>
</div>
