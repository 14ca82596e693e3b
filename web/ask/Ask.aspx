<%@ Page Language="C#" Inherits="ask_Ask" %>
<html>
<head><title>我要提问</title></head>
<body>
<p><a href="/ask/PostQuestion.aspx">我要提问</a> <a href="/ask/">问答首页</a></p>
</body>
</html>
