<%@ Control Language="C#" Inherits="ask_AskPostItem" %>
<div class="post" id="post<%= PostItemId %>">
<p><b><%= asker %></b> <%= askdate %><%= isaccept ? " 最佳答案" : "" %></p>
<div><%= Utils.GetFileData(content) %></div>
<p><a href="/ask/VoteItem.aspx?postid=<%= PostItemId %>">支持</a> (<span class="recommands"><%= Recommands %></span>)</p>
</div>
