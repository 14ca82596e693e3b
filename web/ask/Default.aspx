<%@ Page Language="C#" Inherits="ask_Default" %>
<%@ Import Namespace="System.Data" %>
<%@ Register Src="~/ask/LeftCategorys.ascx" TagName="LeftCategorys" TagPrefix="ask" %>
<%@ Register Src="~/ask/Searchbox.ascx" TagName="Searchbox" TagPrefix="ask" %>
<html>
<head><title>结婚问答</title></head>
<body>
<ask:Searchbox ID="Searchbox1" runat="server" />
<ask:LeftCategorys ID="LeftCategorys1" runat="server" />
<p><a href="/ask/a/">全部问题</a> <a href="/ask/t/a/undone/">待解决</a> <a href="/ask/t/a/done/">已解决</a></p>
<% foreach (string[] s in Utils.arrAskCategorys) {
     if (s[1] == "0") continue;
     DataRow[] rows = QuestionItems.Select("subcateid = " + s[0]);
     if (rows.Length == 0) continue; %>
<h3><a href="/ask/<%= s[3] %>/"><%= s[2] %></a></h3>
<ul>
<% foreach (DataRow r in rows) { %>
<li><a href="<%= Utils.GetAskItemLinkUrl(Convert.ToInt32(r["subcateid"]), Convert.ToInt64(r["topcid"])) %>"><%= r["subject"] %></a> (<%= r["asks"] %> 回答, <%= r["hots"] %> 浏览)</li>
<% } %>
</ul>
<% } %>
</body>
</html>
