<%@ Control Language="C#" Inherits="inc_ShopListLeft" %>
<div class="shoplistleft">
<h3>商家分类</h3>
<ul>
<% foreach (string[] c in Utils.arrBusinessCategorys) { %><li><a href="/Company/ShopList.aspx?p=<%= HttpUtility.UrlEncode(c[4]) %>"><%= c[2] %></a></li>
<% } %>
</ul>
</div>
