<%@ Control Language="C#" Inherits="picturelibs_Left" %>
<div id="picleft"><h3>图库分类</h3>
<ul>
<% foreach (string[] c in Utils.arrAlbumCategorys) { %>
<li><a href="/picturelibs/List.aspx?cid=<%= c[0] %>"><%= c[2] %></a> (<%= Total(c[0]) %>)</li>
<% } %>
</ul>
</div>
