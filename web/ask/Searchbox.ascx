<%@ Control Language="C#" Inherits="ask_Searchbox" %>
<form action="/ask/AskList.aspx" method="get">
<input type="text" name="keyword" /> <input type="submit" value="搜索问题" />
<a href="/ask/">问答首页</a> <a href="/ask/Ask.aspx">我要提问</a>
</form>
