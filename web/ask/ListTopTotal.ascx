<%@ Control Language="C#" Inherits="ask_ListTopTotal" %>
<div><a href="/ask/<%= p[0][3] %>/"><%= p[0][2] %></a>:
<% foreach (string[] s in Utils.arrAskCategorys) { if (s[1] != p[0][0] || s[0] == p[0][0]) continue; %>
<a href="/ask/<%= s[3] %>/"><%= s[2] %></a> (<%= GetCount(s[1] == "0" ? dtCateTotals.Select("cateid = " + s[0]) : dtSubCateTotals.Select("subcateid = " + s[0])) %>)
<% } %>
</div>
