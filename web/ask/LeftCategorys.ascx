<%@ Control Language="C#" Inherits="ask_LeftCategorys" %>
<div>
<p>问题总数 <%= allQues %>，已解决 <%= doneQues %></p>
<ul>
<% foreach (string[] c in Utils.arrAskCategorys) { if (c[1] != "0" || c[0] == "0") continue; %>
<li><a href="/ask/<%= c[3] %>/"><%= c[2] %></a> (<%= GetCount(dtCateTotals.Select("cateid = " + c[0])) %>)
<ul>
<% foreach (string[] s in Utils.arrAskCategorys) { if (s[1] != c[0] || s[0] == c[0]) continue; %>
<li><a href="/ask/<%= s[3] %>/"><%= s[2] %></a> (<%= GetCount(dtSubCateTotals.Select("subcateid = " + s[0])) %>)</li>
<% } %>
</ul></li>
<% } %>
</ul>
</div>
