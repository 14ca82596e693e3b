<%@ Control Language="C#" Inherits="personalbum_LeftInfos" %>
<div id="leftinfos">
<% if (detail != null && detail.puid > 0) { %>
<p><img src="/uploadfiles/<%= detail.face %>" alt="" /></p>
<p>相册 <%= detail.albumcount %> 个 照片 <%= detail.picount %> 张</p>
<p>访问 <span id="visits"><%= detail.visits %></span> 次</p>
<% } %>
<h3>最近访客</h3>
<ul id="lastvisits">
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li><%# HttpUtility.HtmlEncode(Eval("[name]").ToString()) %> <%# Eval("[date]") %></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
